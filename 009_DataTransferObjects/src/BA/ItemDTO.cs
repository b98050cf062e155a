/*
 * A full item record: ten attribute strings with names for the first two, codes, bar code, spec
 * and type, a default UM code with two decimal factors, lot-control and urgency flags, and links
 * by BGID and StdItemID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Attr1 { get; set; }

        [DataMember]
        public string Attr10 { get; set; }

        /// <summary>
        /// Only Attr1 and Attr2 have a paired name member; Attr3 through Attr10 travel as values
        /// only.
        /// </summary>
        [DataMember]
        public string Attr1Name { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        [DataMember]
        public string Attr2Name { get; set; }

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
        public int BGID { get; set; }

        [DataMember]
        public string DefaultUMCode { get; set; }

        /// <summary>
        /// A decimal, as is Factor2, so values stay exact in base ten; unset, they serialize as 0.
        /// </summary>
        [DataMember]
        public decimal Factor1 { get; set; }

        [DataMember]
        public decimal Factor2 { get; set; }

        /// <summary>
        /// A bool here, whereas ItemWarehouseDataDTO and MaterialTypeDTO keep IsLotControl as a
        /// string.
        /// </summary>
        [DataMember]
        public bool IsLotControl { get; set; }

        /// <summary>
        /// A bool here but a string in ItemPurchaseDataDTO.
        /// </summary>
        [DataMember]
        public bool IsUrgent { get; set; }

        [DataMember]
        public string ItemBarCode { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public string ItemSpec { get; set; }

        [DataMember]
        public int ItemType { get; set; }

        /// <summary>
        /// A plain int, so an item without one is sent as 0, whereas the per-entity item DTOs make
        /// StdItemID nullable.
        /// </summary>
        [DataMember]
        public int StdItemID { get; set; }
    }
}
