/*
 * Data contract for a customer's commercial settings: groups, tax, credit terms, currency and
 * exchange rate, pricing, sales representative, order type, storage area and receivable totals.
 * Optional references are nullable ints, while amounts and several type codes are non-nullable and
 * arrive as 0 when unset.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class CustomerDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ABCCode { get; set; }

        /// <summary>
        /// Amounts such as ARAmount, CreditLimit and TotalSalesAmt are non-nullable decimals, so an
        /// unset amount reads as 0 rather than as unknown.
        /// </summary>
        [DataMember]
        public decimal ARAmount { get; set; }

        [DataMember]
        public int? BPGroupID { get; set; }

        /// <summary>
        /// BPGroupID through BPGroupID4 are five separate optional group references, each null when
        /// not set.
        /// </summary>
        [DataMember]
        public int? BPGroupID1 { get; set; }

        [DataMember]
        public int? BPGroupID2 { get; set; }

        [DataMember]
        public int? BPGroupID3 { get; set; }

        [DataMember]
        public int? BPGroupID4 { get; set; }

        /// <summary>
        /// BPID links the customer to its business partner and is non-nullable, so it reads 0 when
        /// unset.
        /// </summary>
        [DataMember]
        public int BPID { get; set; }

        [DataMember]
        public int? BPTaxGroupCode { get; set; }

        [DataMember]
        public int? CreditDays { get; set; }

        [DataMember]
        public DateTime? CreditExpireDate { get; set; }

        [DataMember]
        public int? CreditLevelCode { get; set; }

        [DataMember]
        public decimal CreditLimit { get; set; }

        [DataMember]
        public DateTime? CreditStartDate { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string CustomerCode { get; set; }

        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public int? ExchangeRateType { get; set; }

        [DataMember]
        public string GLGroupCode { get; set; }

        [DataMember]
        public int OEItemCodeType { get; set; }

        [DataMember]
        public int OEUMType { get; set; }

        [DataMember]
        public DateTime? OldestARDate { get; set; }

        [DataMember]
        public decimal OpenOrderAmount { get; set; }

        [DataMember]
        public int? OrderTypeID { get; set; }

        [DataMember]
        public int PriceMethodType { get; set; }

        [DataMember]
        public int? SalesRepID { get; set; }

        [DataMember]
        public decimal SalesReturnAmt { get; set; }

        [DataMember]
        public int? SalesReturnTimes { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public decimal TotalSalesAmt { get; set; }

        /// <summary>
        /// Named WorkGroupId rather than WorkGroupID, so its serialized name differs in case from
        /// the other id members.
        /// </summary>
        [DataMember]
        public int? WorkGroupId { get; set; }
    }
}
