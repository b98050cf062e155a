/*
 * Holds one document related to an order, identified by DocCode, a numeric DocType and Status,
 * with an optional DocumentDate. CreatedUserName is carried alongside CreatedUserID as a separate
 * string, and this class never checks the two against each other.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderRelatedDocDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public string DocCode { get; set; }

        [DataMember]
        public int DocType { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
