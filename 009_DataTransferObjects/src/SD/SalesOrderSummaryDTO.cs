/*
 * Holds a flattened view of a sales order: the header's IDs, codes and TotalAmount, together with
 * display names such as BuyerName, SalesRepName, SalesOrderTypeName and CreatedUserName. Each name
 * sits next to its ID as a separate string, so nothing here keeps them in step. SalesWorkGroupName
 * has no matching ID field in this class.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class SalesOrderSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BuyerID { get; set; }

        [DataMember]
        public string BuyerName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// DocumentDate and RequestDate are nullable, so unset dates arrive as null. CreatedDate is
        /// a plain DateTime and arrives as DateTime.MinValue if never set.
        /// </summary>
        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public int SalesOrderTypeID { get; set; }

        [DataMember]
        public string SalesOrderTypeName { get; set; }

        [DataMember]
        public int SalesRepID { get; set; }

        [DataMember]
        public string SalesRepName { get; set; }

        [DataMember]
        public string SalesWorkGroupName { get; set; }

        [DataMember]
        public int SellerID { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }
    }
}
