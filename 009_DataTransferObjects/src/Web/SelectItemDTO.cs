/*
 * Serializable row describing one selectable item: its codes, name, barcode, unit and material
 * codes, a standard item link, comments and ten generic attribute strings.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Web
{
    /// <summary>
    /// 主体可选的实物: ProdDataLogic.SelectItemForEntity 按列名填入
    /// </summary>
    [DataContract]
    [Serializable]
    public class SelectItemDTO
    {
        /// <summary>
        /// Only Attr1 and Attr2 have companion name fields; Attr3 through Attr10 carry values
        /// alone.
        /// </summary>
        [DataMember]
        public string Attr1 { get; set; }

        [DataMember]
        public string Attr1Name { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        [DataMember]
        public string Attr2Name { get; set; }

        /// <summary>
        /// Id and StdItemID are separate integers, and both read 0 when a filler leaves them unset.
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// If a row is filled through BeanMapper.Map, matching ignores case, so a column ITEMCODE
        /// lands here. Columns with no matching property are skipped.
        /// </summary>
        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string ItemBarCode { get; set; }

        [DataMember]
        public string Attr3 { get; set; }

        [DataMember]
        public string Attr4 { get; set; }

        [DataMember]
        public string Attr5 { get; set; }

        [DataMember]
        public string Attr6 { get; set; }

        [DataMember]
        public string Attr7 { get; set; }

        [DataMember]
        public string Attr8 { get; set; }

        [DataMember]
        public string Attr9 { get; set; }

        [DataMember]
        public string Attr10 { get; set; }

        /// <summary>
        /// Spelled StdItemID. Case-insensitive name filling would still match a StdItemId column.
        /// </summary>
        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string StdItemCode { get; set; }

        [DataMember]
        public string DefaultUMCode { get; set; }

        [DataMember]
        public string ItemSpellingCode { get; set; }

        [DataMember]
        public string MaterialTypeCode { get; set; }

        [DataMember]
        public string Comments { get; set; }
    }
}
