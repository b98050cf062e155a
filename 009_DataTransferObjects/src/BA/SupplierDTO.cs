/*
 * Supplier settings on DataTransferObjectBase<int>. It holds five nullable BPGroupID slots, tax
 * and GL group codes, currency and exchange rate, two GRDiffTolerance values, string flags, OE
 * code and unit types, and optional default links to an order type, a purchase agent, a
 * department, a storage area and a work group.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class SupplierDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public decimal APAmount { get; set; }

        /// <summary>
        /// BPGroupID through BPGroupID4 are five independent nullable slots; nothing enforces the
        /// order they are filled in or that their values differ.
        /// </summary>
        [DataMember]
        public int? BPGroupID { get; set; }

        [DataMember]
        public int? BPGroupID1 { get; set; }

        [DataMember]
        public int? BPGroupID2 { get; set; }

        [DataMember]
        public int? BPGroupID3 { get; set; }

        [DataMember]
        public int? BPGroupID4 { get; set; }

        [DataMember]
        public int? BPTaxGroupCode { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public int? DeptID { get; set; }

        /// <summary>
        /// A non-nullable decimal, so an unset rate reads 0 rather than null; nothing here checks
        /// it against CurrencyCode.
        /// </summary>
        [DataMember]
        public decimal ExchangeRate { get; set; }

        [DataMember]
        public int? ExchangeRateType { get; set; }

        [DataMember]
        public string GLGroupCode { get; set; }

        [DataMember]
        public decimal GRDiffTolerance { get; set; }

        [DataMember]
        public decimal GRDiffTolerance2 { get; set; }

        /// <summary>
        /// GREnterNewItem and IsCheckVendor are string flags, not bools, so any text passes.
        /// </summary>
        [DataMember]
        public string GREnterNewItem { get; set; }

        [DataMember]
        public string IsCheckVendor { get; set; }

        /// <summary>
        /// OEItemCodeType and OEUMType are non-nullable ints, so unset values read 0.
        /// </summary>
        [DataMember]
        public int OEItemCodeType { get; set; }

        [DataMember]
        public int OEUMType { get; set; }

        [DataMember]
        public int? OrderTypeID { get; set; }

        [DataMember]
        public int? PurchaseAgentID { get; set; }

        [DataMember]
        public int? StorageAreaID { get; set; }

        [DataMember]
        public string VerdorCode { get; set; }

        [DataMember]
        public int? WorkGroupID { get; set; }
    }
}
