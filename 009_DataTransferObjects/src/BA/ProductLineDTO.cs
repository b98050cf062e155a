/*
 * Product line record on DataTransferObjectBase<int>, with a code, name, description, status and
 * unit code. It is tied through integer IDs to a brand, a theme and a BGID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ProductLineDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        /// <summary>
        /// BrandID and ThemeID are non-nullable, so a line without either carries 0 rather than
        /// null.
        /// </summary>
        [DataMember]
        public int BrandID { get; set; }

        [DataMember]
        public string ProdLineCode { get; set; }

        [DataMember]
        public string ProdLineDesc { get; set; }

        [DataMember]
        public string ProdLineName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int ThemeID { get; set; }

        [DataMember]
        public string UMCode { get; set; }
    }
}
