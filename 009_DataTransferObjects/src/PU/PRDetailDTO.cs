/*
 * One line of a PR document, identified by PRID and LineNum, with the item and unit, quantities at
 * several stages (request, base request, plan, order), Price with LocalPrice, CurrencyCode and
 * ExchangeRate, an optional seller, urgency flag and audit fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PRDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Attr1 { get; set; }

        [DataMember]
        public string Attr2 { get; set; }

        /// <summary>
        /// BaseRequestQty and RequestQty are stored independently; no conversion through UMCode
        /// happens here.
        /// </summary>
        [DataMember]
        public decimal BaseRequestQty { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// ExchangeRate, Price and LocalPrice are independent decimals; a Price of 10 with a rate
        /// of 7 leaves LocalPrice at whatever the sender set, not 70.
        /// </summary>
        [DataMember]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// A string, not a bool, so the flag holds whatever text the sender writes.
        /// </summary>
        [DataMember]
        public string IsUrgent { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public int ItemID { get; set; }

        [DataMember]
        public string ItemName { get; set; }

        [DataMember]
        public int LineNum { get; set; }

        [DataMember]
        public int LineStatus { get; set; }

        [DataMember]
        public decimal LocalPrice { get; set; }

        [DataMember]
        public decimal OrderQty { get; set; }

        [DataMember]
        public int PRID { get; set; }

        [DataMember]
        public decimal PlanQty { get; set; }

        [DataMember]
        public decimal Price { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public decimal RequestQty { get; set; }

        /// <summary>
        /// SellerID is nullable; SellerName is a separate string and can be set without it.
        /// </summary>
        [DataMember]
        public int? SellerID { get; set; }

        [DataMember]
        public string SellerName { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
