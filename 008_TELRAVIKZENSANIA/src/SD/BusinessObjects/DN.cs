/*
 * Holds one DN header record: codes, optional dates, many integer identifiers, currency and port
 * codes, monetary totals, weights, credit fields, audit values, a version array, entity and order
 * references, and four child lists. Every property reads and writes its own field with no
 * validation or derived values. GetHashCode turns the type name and the forty scalar property
 * values into a single string and hashes it, so changing any of those values through a setter
 * changes the hash; the references and lists are left out of it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
    public class DN : BusinessBase<int>
	{
		/// <summary>
		/// Code starts as an empty string, while currency, reference, port and comment strings
		/// start null; both forms append nothing in GetHashCode.
		/// </summary>
		private String _dNCode = String.Empty;
		/// <summary>
		/// Dates are nullable and start null; a null boxed Nullable appends nothing to the
		/// StringBuilder, so an unset date leaves no trace in the hash text.
		/// </summary>
		private DateTime? _documentDate = null;
		private DateTime? _postDate = null;
		private Int32 _sOBID;
		private Int32 _accYear;
		private Int32 _accPeriod;
		private Int32 _deptID;
		private Int32 _workGroupID;
		private Int32 _salesRepID;
		private Int32 _sellerID;
		private Int32 _buyerID;
		private Int32 _shipFromID;
		private Int32 _shipToID;
		private Int32 _billToID;
		private Int32 _carrierID;
		private String _currencyCode;
		private Int32 _orderTypeID;
		private Int32 _paymentMethodCode;
		private Int32 _shipmentTermCode;
		private Int32 _shipmentMethodCode;
		private String _refrenceNo;
		/// <summary>
		/// Revision, WarehouseID and PrintNum stay null until set; null appends nothing while 0
		/// appends "0", so the hash tells the two apart.
		/// </summary>
		private Int32? _revision = null;
		private String _fromPortCode;
		private String _toPortCode;
		private Int32? _warehouseID = null;
		private String _isPicked;
		/// <summary>
		/// The explicit 0 matches the default Decimal value; amounts, weights and volume all start
		/// at zero.
		/// </summary>
		private Decimal _totalAmount = 0;
		private Decimal _taxAmount = 0;
		private Decimal _pretaxAmount = 0;
		private Decimal _grossWeight = 0;
		private Decimal _netWeight = 0;
		private Decimal _volume = 0;
		private Int32? _printNum = null;
		private Int32 _creditStatus;
		private String _creditCheckResult;
		private String _comments;
		private Int32 _status;
		private User _createdUser;
		/// <summary>
		/// Both audit dates start at DateTime.MinValue, so they always append text even when never
		/// set.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		private User _updatedUser;
		private DateTime _updatedDate = new DateTime();
		private Byte[] _version;
		private Entity _entity;
		private Order _order;
		/// <summary>
		/// The four child lists start empty and non-null, so callers can add to them at once on a
		/// new object.
		/// </summary>
		private IList<DNAddress> _dNAddresses = new List<DNAddress>();
		private IList<DNContact> _dNContacts = new List<DNContact>();
		private IList<DNDetail> _dNDetails = new List<DNDetail>();
        private IList<DNInvAllocDetail> _dNInvAllocDetails = new List<DNInvAllocDetail>();

		public DN()
		{
		}
       
        /// <summary>
        /// Appends the type's full name and then forty property values with no separator. Adjacent
        /// integers can merge: SOBID 1 with AccYear 23 and SOBID 12 with AccYear 3 both give "123",
        /// so two different headers can yield the same string and hash.
        /// </summary>
        public override int GetHashCode()
        {
		    StringBuilder sb = new StringBuilder();

            // Because the full type name comes first, a subclass with identical values produces a
            // different string and hash.
            sb.Append(this.GetType().FullName);
            sb.Append(DNCode);
            sb.Append(DocumentDate);
            sb.Append(PostDate);
            sb.Append(SOBID);
            sb.Append(AccYear);
            sb.Append(AccPeriod);
            sb.Append(DeptID);
            sb.Append(WorkGroupID);
            sb.Append(SalesRepID);
            sb.Append(SellerID);
            sb.Append(BuyerID);
            sb.Append(ShipFromID);
            sb.Append(ShipToID);
            sb.Append(BillToID);
            sb.Append(CarrierID);
            sb.Append(CurrencyCode);
            sb.Append(OrderTypeID);
            sb.Append(PaymentMethodCode);
            sb.Append(ShipmentTermCode);
            sb.Append(ShipmentMethodCode);
            sb.Append(RefrenceNo);
            // Revision is appended as a boxed Nullable; when it is null the next value,
            // FromPortCode, follows straight after ReferenceNo's text.
            sb.Append(Revision);
            sb.Append(FromPortCode);
            sb.Append(ToPortCode);
            sb.Append(WarehouseID);
            sb.Append(IsPicked);
            // Decimals keep their scale when formatted: a total of 10.5 appends "10.5" but 10.50
            // appends "10.50", so equal amounts with different scale hash differently.
            sb.Append(TotalAmount);
            sb.Append(TaxAmount);
            sb.Append(PretaxAmount);
            sb.Append(GrossWeight);
            sb.Append(NetWeight);
            sb.Append(Volume);
            sb.Append(PrintNum);
            sb.Append(CreditStatus);
            sb.Append(CreditCheckResult);
            sb.Append(Comments);
            sb.Append(Status);
            sb.Append(CreatedDate);
            sb.Append(UpdatedDate);
            // Version is a byte array, so only its type name is appended, never its contents.
            sb.Append(Version);

            // The result depends on current-culture formatting of the numbers and dates, so the
            // same header can hash differently under another culture.
            return sb.ToString().GetHashCode();
        }

        public virtual string DNCode
        {
			get { return _dNCode; }
			set { _dNCode = value; }
		}

        public virtual DateTime? DocumentDate
        {
			get { return _documentDate; }
			set { _documentDate = value; }
		}

        public virtual DateTime? PostDate
        {
			get { return _postDate; }
			set { _postDate = value; }
		}

        public virtual Int32 SOBID
        {
			get { return _sOBID; }
			set { _sOBID = value; }
		}

        public virtual Int32 AccYear
        {
			get { return _accYear; }
			set { _accYear = value; }
		}

        public virtual Int32 AccPeriod
        {
			get { return _accPeriod; }
			set { _accPeriod = value; }
		}

        public virtual Int32 DeptID
        {
			get { return _deptID; }
			set { _deptID = value; }
		}

        public virtual Int32 WorkGroupID
        {
			get { return _workGroupID; }
			set { _workGroupID = value; }
		}

        public virtual Int32 SalesRepID
        {
			get { return _salesRepID; }
			set { _salesRepID = value; }
		}

        public virtual Int32 SellerID
        {
			get { return _sellerID; }
			set { _sellerID = value; }
		}

        public virtual Int32 BuyerID
        {
			get { return _buyerID; }
			set { _buyerID = value; }
		}

        public virtual Int32 ShipFromID
        {
			get { return _shipFromID; }
			set { _shipFromID = value; }
		}

        public virtual Int32 ShipToID
        {
			get { return _shipToID; }
			set { _shipToID = value; }
		}

        public virtual Int32 BillToID
        {
			get { return _billToID; }
			set { _billToID = value; }
		}

        public virtual Int32 CarrierID
        {
			get { return _carrierID; }
			set { _carrierID = value; }
		}

        public virtual String CurrencyCode
        {
			get { return _currencyCode; }
			set { _currencyCode = value; }
		}

        public virtual Int32 OrderTypeID
        {
			get { return _orderTypeID; }
			set { _orderTypeID = value; }
		}

        public virtual Int32 PaymentMethodCode
        {
			get { return _paymentMethodCode; }
			set { _paymentMethodCode = value; }
		}

        public virtual Int32 ShipmentTermCode
        {
			get { return _shipmentTermCode; }
			set { _shipmentTermCode = value; }
		}

        public virtual Int32 ShipmentMethodCode
        {
			get { return _shipmentMethodCode; }
			set { _shipmentMethodCode = value; }
		}

        public virtual String RefrenceNo
        {
			get { return _refrenceNo; }
			set { _refrenceNo = value; }
		}

        public virtual Int32? Revision
        {
			get { return _revision; }
			set { _revision = value; }
		}

        public virtual String FromPortCode
        {
			get { return _fromPortCode; }
			set { _fromPortCode = value; }
		}

        public virtual String ToPortCode
        {
			get { return _toPortCode; }
			set { _toPortCode = value; }
		}

        public virtual Int32? WarehouseID
        {
			get { return _warehouseID; }
			set { _warehouseID = value; }
		}

        public virtual String IsPicked
        {
			get { return _isPicked; }
			set { _isPicked = value; }
		}

        public virtual Decimal TotalAmount
        {
			get { return _totalAmount; }
			set { _totalAmount = value; }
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

        public virtual Decimal GrossWeight
        {
			get { return _grossWeight; }
			set { _grossWeight = value; }
		}

        public virtual Decimal NetWeight
        {
			get { return _netWeight; }
			set { _netWeight = value; }
		}

        public virtual Decimal Volume
        {
			get { return _volume; }
			set { _volume = value; }
		}

        public virtual Int32? PrintNum
        {
			get { return _printNum; }
			set { _printNum = value; }
		}

        public virtual Int32 CreditStatus
        {
			get { return _creditStatus; }
			set { _creditStatus = value; }
		}

        public virtual String CreditCheckResult
        {
			get { return _creditCheckResult; }
			set { _creditCheckResult = value; }
		}

        public virtual String Comments
        {
			get { return _comments; }
			set { _comments = value; }
		}

        public virtual Int32 Status
        {
			get { return _status; }
			set { _status = value; }
		}

        public virtual User CreatedUser
        {
			get { return _createdUser; }
			set { _createdUser = value; }
		}

        public virtual User UpdatedUser
        {
			get { return _updatedUser; }
			set { _updatedUser = value; }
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

        public virtual Entity Entity
        {
			get { return _entity; }
			set { _entity = value; }
		}

        /// <summary>
        /// The Order reference, like Entity and the users, is not read by GetHashCode.
        /// </summary>
        public virtual Order Order
        {
			get { return _order; }
			set { _order = value; }
		}

        /// <summary>
        /// The getter returns the stored list itself, so a caller adding or removing items changes
        /// this header's collection directly.
        /// </summary>
        public virtual IList<DNAddress> DNAddresses
        {
			get { return _dNAddresses; }
			set { _dNAddresses = value; }
		}

        public virtual IList<DNContact> DNContacts
        {
			get { return _dNContacts; }
			set { _dNContacts = value; }
		}

        public virtual IList<DNDetail> DNDetails
        {
			get { return _dNDetails; }
			set { _dNDetails = value; }
		}

        /// <summary>
        /// DNDetail keeps its own DNInvAllocDetail list; the two lists are separate objects and
        /// nothing here keeps them in step.
        /// </summary>
        public virtual IList<DNInvAllocDetail> DNInvAllocDetails
        {
            get { return _dNInvAllocDetails; }
            set { _dNInvAllocDetails = value; }
        }
    }
}
