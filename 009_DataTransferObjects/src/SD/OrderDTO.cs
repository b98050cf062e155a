/*
 * Holds an order header in one flat serializable object, with both sales-side and purchase-side
 * fields such as SalesDeptID and PurchaseDeptID, or SalesOrderTypeID and PurchaseOrderTypeID.
 * Amounts come in pairs, such as TotalAmount and LocalTotalAmount with ExchangeRate alongside, but
 * no property converts one into the other, so whoever fills the object must keep them consistent.
 * Links to other orders and documents, such as OriginalOrderID, SourceOrderID and RelatedDocID,
 * are nullable ints that are null when absent. The members follow ordinal name order, which is why
 * isAuto comes last: it starts with a lowercase letter.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class OrderDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int AccPeriod { get; set; }

        [DataMember]
        public int AccYear { get; set; }

        [DataMember]
        public int BillToID { get; set; }

        [DataMember]
        public int BuyerID { get; set; }

        /// <summary>
        /// CarrierID is nullable here but a plain int on DNDTO. Copying an order with no carrier
        /// into a DN therefore needs an explicit choice for null; for example, GetValueOrDefault()
        /// gives 0.
        /// </summary>
        [DataMember]
        public int? CarrierID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string CreditCheckResult { get; set; }

        [DataMember]
        public int CreditStatus { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string CustomerPONo { get; set; }

        [DataMember]
        public int? DeliverStorageAreaID { get; set; }

        [DataMember]
        public DateTime? DeliveryDate { get; set; }

        [DataMember]
        public DateTime? DocumentDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public string FamilyCode { get; set; }

        [DataMember]
        public int FillPriorityCode { get; set; }

        [DataMember]
        public string FromPortCode { get; set; }

        [DataMember]
        public decimal LocalPrepayAmt { get; set; }

        [DataMember]
        public decimal LocalSubTotalAmt { get; set; }

        [DataMember]
        public decimal LocalTotalAmount { get; set; }

        /// <summary>
        /// MaxLineNo is only a stored int, and nothing here updates it when lines are added.
        /// OrderDetailDTO.LineNum is nullable, so these types do not keep the two in step.
        /// </summary>
        [DataMember]
        public int MaxLineNo { get; set; }

        [DataMember]
        public string OrderCode { get; set; }

        [DataMember]
        public int? OriginalOrderID { get; set; }

        [DataMember]
        public int PaymentMethodCode { get; set; }

        /// <summary>
        /// PaymenttermID and ShipmentTermcode are wire names exactly as spelled, because
        /// [DataMember] without a Name uses the property name. Renaming either one changes the
        /// contract.
        /// </summary>
        [DataMember]
        public int PaymenttermID { get; set; }

        [DataMember]
        public DateTime? PostDate { get; set; }

        [DataMember]
        public decimal PrepayAmt { get; set; }

        /// <summary>
        /// PrepayPercentage and PrepayAmt are separate decimals, and this class does not derive one
        /// from the other, so both must be set.
        /// </summary>
        [DataMember]
        public decimal PrepayPercentage { get; set; }

        [DataMember]
        public int PriceProtectPolicyCode { get; set; }

        [DataMember]
        public DateTime? PricingDate { get; set; }

        /// <summary>
        /// PrintNum and Revision are plain ints here but nullable on DNDTO. Any mapping between the
        /// two types must decide what a null becomes.
        /// </summary>
        [DataMember]
        public int PrintNum { get; set; }

        [DataMember]
        public int PurchaseAgentID { get; set; }

        [DataMember]
        public int PurchaseDeptID { get; set; }

        [DataMember]
        public int? PurchaseOrderTypeID { get; set; }

        [DataMember]
        public int? PurchaseWorkGroupID { get; set; }

        [DataMember]
        public int? ReceiptStorageAreaID { get; set; }

        [DataMember]
        public string ReferenceNo { get; set; }

        [DataMember]
        public string RelatedDocCode { get; set; }

        [DataMember]
        public int? RelatedDocID { get; set; }

        [DataMember]
        public int? RelatedDocType { get; set; }

        [DataMember]
        public DateTime? RequestDate { get; set; }

        [DataMember]
        public int Revision { get; set; }

        [DataMember]
        public int SOBID { get; set; }

        [DataMember]
        public int SalesDeptID { get; set; }

        [DataMember]
        public int SalesOrderTypeID { get; set; }

        [DataMember]
        public int SalesRepID { get; set; }

        [DataMember]
        public int? SalesWorkGroupID { get; set; }

        [DataMember]
        public int SellerID { get; set; }

        [DataMember]
        public int ShipFromID { get; set; }

        [DataMember]
        public int ShipToID { get; set; }

        [DataMember]
        public int ShipmentMethodCode { get; set; }

        [DataMember]
        public int ShipmentTermcode { get; set; }

        [DataMember]
        public int? SourceOrderID { get; set; }

        [DataMember]
        public int SpecialRequestCode { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public decimal SubTotalAmt { get; set; }

        [DataMember]
        public int? TFID { get; set; }

        [DataMember]
        public string ToPortCode { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public decimal TotalDiscount { get; set; }

        [DataMember]
        public decimal TotalDiscountAmt { get; set; }

        [DataMember]
        public decimal TotalTaxAmount { get; set; }

        [DataMember]
        public decimal TotalWeight { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string VendorSONo { get; set; }

        /// <summary>
        /// isAuto is a string, so the flag accepts any text. Its lowercase first letter also puts
        /// it after every uppercase-named member in ordinal ordering.
        /// </summary>
        [DataMember]
        public string isAuto { get; set; }
    }
}
