/*
 * Holds an order type: its code and name, numeric attribute types (APAttrType, ARAttrType,
 * InvAttrType, PaymentAttrType, SalesAttrType), links to related and opposite order types, and a
 * group of flags. Each flag, such as AutoDeliverFlag, HardAllocFlag or SystemFlag, is a string
 * rather than a bool. The contract therefore accepts any text or null, and readers must agree on
 * the values used.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int APAttrType { get; set; }

        [DataMember]
        public int ARAttrType { get; set; }

        [DataMember]
        public string AutoDeliverFlag { get; set; }

        [DataMember]
        public string AutoReceiveFlag { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string DemandGroupCode { get; set; }

        [DataMember]
        public string FAFlag { get; set; }

        [DataMember]
        public string HardAllocFlag { get; set; }

        /// <summary>
        /// InvAllocType, OppositeOrderTypeID and RelatedOrderTypeID are nullable, so null marks
        /// them unset. The attribute-type ints always carry a number, which is 0 by default.
        /// </summary>
        [DataMember]
        public int? InvAllocType { get; set; }

        [DataMember]
        public int InvAttrType { get; set; }

        [DataMember]
        public int? OppositeOrderTypeID { get; set; }

        [DataMember]
        public int OrderRoleType { get; set; }

        [DataMember]
        public string OrderTypeCode { get; set; }

        [DataMember]
        public string OrderTypeName { get; set; }

        [DataMember]
        public int PaymentAttrType { get; set; }

        [DataMember]
        public int? RelatedOrderTypeID { get; set; }

        [DataMember]
        public int SalesAttrType { get; set; }

        [DataMember]
        public string ServiceFlag { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string SystemFlag { get; set; }

        [DataMember]
        public string TPFlag { get; set; }

        [DataMember]
        public string TransferFlag { get; set; }
    }
}
