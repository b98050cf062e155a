/*
 * Holds one DN line: optional order type, order detail id and code, lot data, unit and factor,
 * quantities, list, unit, net, local, cost and pretax prices, tax rate and amounts, optional
 * storage area, payment term and complaint reason, received, accepted and invalid quantities, line
 * status, audit values, a version array, five object references and a list of allocation details.
 * No property computes or checks anything; amounts and quantities are stored as given, so no rule
 * here ties Amount to Qty and NetPrice. GetHashCode turns the type name and thirty-five scalar
 * values into one string and hashes it, leaving the references and list out.
 */
using System;
using System.Text;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
    [Serializable]
    public class DNDetail : BusinessBase<int>
	{
        /// <summary>
        /// The nullable ids start null and append nothing in GetHashCode, while a 0 value appends
        /// "0".
        /// </summary>
        private Int32? _orderTypeID = null;
		private Int32 _orderDetailID;
		private String _orderCode;
		private String _lotNo;
		/// <summary>
		/// Lot flag and unit code start as empty strings, lot number and order code start null;
		/// both append nothing.
		/// </summary>
		private String _isLotControl = String.Empty;
		private String _uMCode = String.Empty;
		private Decimal _factor;
		private Decimal _exchangeRate;
		private Decimal _qty;
		private Decimal _baseQty;
		private Decimal _listPrice;
		private Decimal _unitPrice;
		private Decimal _netPrice;
		private Decimal _localNetPrice;
		private Decimal _amount;
		/// <summary>
		/// LocalPrice is nullable while LocalAmount is not, so an unset local price appends nothing
		/// but an unset local amount appends "0".
		/// </summary>
		private Decimal? _localPrice = null;
		private Decimal _localAmount;
		/// <summary>
		/// The explicit 0 equals the default; every other Decimal field starts at zero too.
		/// </summary>
		private Decimal _costPrice = 0;
		private Decimal _taxRate;
		private Decimal _pretaxPrice;
		private Decimal _taxAmount;
		private Decimal _pretaxAmount;
		private Int32? _storageAreaID = null;
        private Int32? _paymentTermID = null;
		private Int32 _lineNum;
		private Int32 _deptID;
		private Decimal _qtyReceived;
		private Decimal _qtyAccepted;
		private Decimal _qtyInvalid;
        private Int32? _complaintReasonCode = null;
		private String _comments;
		private Int32 _lineStatus;
		private User _updatedUser;
		private DateTime _updatedDate = new DateTime();
		private User _createdUser;
		/// <summary>
		/// Both audit dates start at DateTime.MinValue.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		private Byte[] _version;
		/// <summary>
		/// Item, StdItem, DN, Order and OrderPlanDetail references start null and are not read by
		/// GetHashCode.
		/// </summary>
		private Item _item;
		private StdItem _stdItem;
		private DN _dn;
		private Order _order;
		private OrderPlanDetail _orderPlanDetail;
		/// <summary>
		/// This line's own allocation list, separate from DN.DNInvAllocDetails; adding to one does
		/// not add to the other.
		/// </summary>
		private IList<DNInvAllocDetail> _dNInvAllocDetails = new List<DNInvAllocDetail>();

		public DNDetail()
		{
		}
		
        /// <summary>
        /// Appends the full type name and thirty-five values with no separator, then hashes the
        /// string. Values can merge: Qty 1 with BaseQty 25 and Qty 12 with BaseQty 5 both give
        /// "125", so different lines can share a hash when the rest matches.
        /// </summary>
        public override int GetHashCode()
        {
		    StringBuilder sb = new StringBuilder();

            sb.Append(this.GetType().FullName);
            // OrderTypeID comes first; when null, OrderDetailID's digits follow the type name
            // directly.
            sb.Append(OrderTypeID);
            sb.Append(OrderDetailID);
            sb.Append(OrderCode);
            sb.Append(LotNo);
            sb.Append(IsLotControl);
            sb.Append(UMCode);
            sb.Append(Factor);
            sb.Append(ExchangeRate);
            // Decimals keep their scale in text: Qty 2 appends "2" and Qty 2.00 appends "2.00", so
            // equal quantities with different scale hash differently.
            sb.Append(Qty);
            sb.Append(BaseQty);
            sb.Append(ListPrice);
            sb.Append(UnitPrice);
            sb.Append(NetPrice);
            sb.Append(LocalNetPrice);
            sb.Append(Amount);
            sb.Append(LocalPrice);
            sb.Append(LocalAmount);
            sb.Append(CostPrice);
            sb.Append(TaxRate);
            sb.Append(PretaxPrice);
            sb.Append(TaxAmount);
            sb.Append(PretaxAmount);
            sb.Append(StorageAreaID);
            sb.Append(PaymentTermID);
            sb.Append(LineNum);
            sb.Append(DeptID);
            sb.Append(QtyReceived);
            sb.Append(QtyAccepted);
            sb.Append(QtyInvalid);
            sb.Append(ComplaintReasonCode);
            sb.Append(Comments);
            sb.Append(LineStatus);
            sb.Append(CreatedDate);
            sb.Append(UpdatedDate);
            // Only the byte array's type name is appended, never its contents.
            sb.Append(Version);

            // Numbers and dates use current-culture formatting, so the hash can differ under
            // another culture.
            return sb.ToString().GetHashCode();
        }

		public virtual int? OrderTypeID
		{
			get { return _orderTypeID; }
			set { _orderTypeID = value; }
		}

        public virtual Int32 OrderDetailID
        {
			get { return _orderDetailID; }
			set { _orderDetailID = value; }
		}

        public virtual String OrderCode
        {
			get { return _orderCode; }
			set { _orderCode = value; }
		}

        public virtual String LotNo
        {
			get { return _lotNo; }
			set { _lotNo = value; }
		}

        public virtual String IsLotControl
        {
			get { return _isLotControl; }
			set { _isLotControl = value; }
		}

        public virtual String UMCode
        {
			get { return _uMCode; }
			set { _uMCode = value; }
		}

        public virtual Decimal Factor
        {
			get { return _factor; }
			set { _factor = value; }
		}

        public virtual Decimal ExchangeRate
        {
			get { return _exchangeRate; }
			set { _exchangeRate = value; }
		}

        public virtual Decimal Qty
        {
			get { return _qty; }
			set { _qty = value; }
		}

        public virtual Decimal BaseQty
        {
			get { return _baseQty; }
			set { _baseQty = value; }
		}

        public virtual Decimal ListPrice
        {
			get { return _listPrice; }
			set { _listPrice = value; }
		}

        public virtual Decimal UnitPrice
        {
			get { return _unitPrice; }
			set { _unitPrice = value; }
		}

        public virtual Decimal NetPrice
        {
			get { return _netPrice; }
			set { _netPrice = value; }
		}

        public virtual Decimal LocalNetPrice
        {
			get { return _localNetPrice; }
			set { _localNetPrice = value; }
		}

        public virtual Decimal Amount
        {
			get { return _amount; }
			set { _amount = value; }
		}
		
		public virtual Decimal? LocalPrice
        {
			get { return _localPrice; }
			set { _localPrice = value; }
		}

        public virtual Decimal LocalAmount
        {
			get { return _localAmount; }
			set { _localAmount = value; }
		}

        public virtual Decimal CostPrice
        {
			get { return _costPrice; }
			set { _costPrice = value; }
		}

        public virtual Decimal TaxRate
        {
			get { return _taxRate; }
			set { _taxRate = value; }
		}

        public virtual Decimal PretaxPrice
        {
			get { return _pretaxPrice; }
			set { _pretaxPrice = value; }
		}

        public virtual Decimal TaxAmount
        {
			get { return _taxAmount; }
			set { _taxAmount = value; }
		}

        public virtual Decimal PretaxAmount
        {
			get { return _pretaxAmount; }
			set { _pretaxAmount = value; }
		}

        public virtual Int32? StorageAreaID
        {
			get { return _storageAreaID; }
			set { _storageAreaID = value; }
		}

        public virtual Int32? PaymentTermID
        {
			get { return _paymentTermID; }
			set { _paymentTermID = value; }
		}

        public virtual Int32 LineNum
        {
			get { return _lineNum; }
			set { _lineNum = value; }
		}

        public virtual Int32 DeptID
        {
			get { return _deptID; }
			set { _deptID = value; }
		}

        public virtual Decimal QtyReceived
        {
			get { return _qtyReceived; }
			set { _qtyReceived = value; }
		}

        public virtual Decimal QtyAccepted
        {
			get { return _qtyAccepted; }
			set { _qtyAccepted = value; }
		}

        public virtual Decimal QtyInvalid
        {
			get { return _qtyInvalid; }
			set { _qtyInvalid = value; }
		}

        public virtual Int32? ComplaintReasonCode
        {
			get { return _complaintReasonCode; }
			set { _complaintReasonCode = value; }
		}

        public virtual String Comments
        {
			get { return _comments; }
			set { _comments = value; }
		}

        public virtual Int32 LineStatus
        {
			get { return _lineStatus; }
			set { _lineStatus = value; }
		}

        public virtual User UpdatedUser
        {
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

        public virtual User CreatedUser
        {
			get { return _createdUser; }
			set { _createdUser = value; }
		}

        public virtual DateTime CreatedDate
        {
			get { return _createdDate; }
			set { _createdDate = value; }
		}

        public virtual DateTime UpdatedDate
        {
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

        public virtual Byte[] Version
        {
			get { return _version; }
			set { _version = value; }
		}

        public virtual Item Item
        {
			get { return _item; }
			set { _item = value; }
		}

        public virtual StdItem StdItem
        {
			get { return _stdItem; }
			set { _stdItem = value; }
		}

        /// <summary>
        /// Back reference to the owning DN; the setter does not add this line to DN.DNDetails.
        /// </summary>
        public virtual DN DN
        {
			get { return _dn; }
			set { _dn = value; }
		}

        public virtual Order Order
        {
			get { return _order; }
			set { _order = value; }
		}

        public virtual OrderPlanDetail OrderPlanDetail
        {
			get { return _orderPlanDetail; }
			set { _orderPlanDetail = value; }
		}

        /// <summary>
        /// The getter returns the stored list itself, so changes made by callers apply to this line
        /// directly.
        /// </summary>
        public virtual IList<DNInvAllocDetail> DNInvAllocDetails
        {
            get { return _dNInvAllocDetails; }
            set { _dNInvAllocDetails = value; }
        }
    }
}
