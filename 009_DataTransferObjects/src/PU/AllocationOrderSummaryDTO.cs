/*
 * Summarizes one order as ready-to-show values: the order code, reference number, currency, total
 * amount, status and dates, along with the names of the creator, seller, agent, work group, order
 * type and fill priority. Apart from SellerID and RelatedDocID, related records appear only as
 * names.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class AllocationOrderSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public string CreatedUserName { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string FillPriorityCodeName { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        [DataMember]
        public string PurchaseAgentName { get; set; }

        [DataMember]
        public string PurchaseOrderTypeName { get; set; }

        [DataMember]
        public string ReferenceNo { get; set; }

        /// <summary>
        /// RelatedDocID and RelatedDocType are both nullable and set independently. Nothing here
        /// requires one to be present when the other is.
        /// </summary>
        [DataMember]
        public int? RelatedDocID { get; set; }

        [DataMember]
        public int? RelatedDocType { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public int SellerID { get; set; }

        [DataMember]
        public string SellerName { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public string WorkGroupName { get; set; }
    }
}
