/*
 * Holds one supplier row as private fields behind virtual get/set properties that store whatever
 * they are given, with no checks. Alongside plain values it carries object links to SupplierBP,
 * BPGroup, WorkGroup and the creating and updating User. GetHashCode builds one string from the
 * runtime type name and the value fields and hashes that string, so the hash moves whenever one of
 * those fields is set. None of the linked objects feed into the hash, and nothing requires setting
 * properties in any order.
 */
#pragma warning disable 1591

using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table Supplier.
	/// </summary>
	[Serializable]
	public class Supplier : BusinessBase<int>
	{
		/// <summary>
		/// Auto-property with no backing field. SupplierBP has a BASupplier property pointing back
		/// to a Supplier, but neither setter updates the other side, so callers set both when
		/// linking the two.
		/// </summary>
		public virtual SupplierBP SupplierBP { get;set;} 

		#region Private Fields

		private string _verdorCode;
		/// <summary>
		/// Nullable ids such as this one start as null, while plain int and decimal fields like
		/// _exchangeRate below start at 0.
		/// </summary>
		private System.Nullable<int> _exchangeRateType = null;
		private string _currencyCode;
		private decimal _exchangeRate;
		private int _oEItemCodeType;
		private int _oEUMType;
		private System.Nullable<int> _orderTypeID = null;
		private string _gLGroupCode;
		private string _isCheckVendor;
		private System.Nullable<int> _purchaseAgentID = null;
		private decimal _aPAmount;
		private System.Nullable<int> _storageAreaID = null;
		private System.Nullable<int> _bPGroupID1 = null;
		private System.Nullable<int> _bPGroupID2 = null;
		private System.Nullable<int> _bPGroupID3 = null;
		private System.Nullable<int> _bPGroupID4 = null;
		private User _createdUser;
		private User _updatedUser;
		/// <summary>
		/// Both dates start at DateTime.MinValue rather than null, so an unset date still appends a
		/// formatted value in GetHashCode.
		/// </summary>
		private System.DateTime _createdDate = DateTime.MinValue;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		private System.Nullable<int> _bPTaxGroupCode = null;
		private System.Nullable<int> _workGroupID = null;
		private decimal _gRDiffTolerance;
		private decimal _gRDiffTolerance2;
		private string _gREnterNewItem;

		#endregion

		#region Constructors

		public Supplier() { }

		#endregion

		#region Public Properties

		public virtual string VerdorCode
		{
			get { return _verdorCode; }
			set { _verdorCode = value; }
		}

		public virtual System.Nullable<int> ExchangeRateType
		{
			get { return _exchangeRateType; }
			set { _exchangeRateType = value; }
		}

		public virtual string CurrencyCode
		{
			get { return _currencyCode; }
			set { _currencyCode = value; }
		}

		public virtual decimal ExchangeRate
		{
			get { return _exchangeRate; }
			set { _exchangeRate = value; }
		}

		public virtual int OEItemCodeType
		{
			get { return _oEItemCodeType; }
			set { _oEItemCodeType = value; }
		}

		public virtual int OEUMType
		{
			get { return _oEUMType; }
			set { _oEUMType = value; }
		}

		public virtual System.Nullable<int> OrderTypeID
		{
			get { return _orderTypeID; }
			set { _orderTypeID = value; }
		}

		public virtual string GLGroupCode
		{
			get { return _gLGroupCode; }
			set { _gLGroupCode = value; }
		}

		public virtual string IsCheckVendor
		{
			get { return _isCheckVendor; }
			set { _isCheckVendor = value; }
		}

		public virtual decimal APAmount
		{
			get { return _aPAmount; }
			set { _aPAmount = value; }
		}

		public virtual System.Nullable<int> StorageAreaID
		{
			get { return _storageAreaID; }
			set { _storageAreaID = value; }
		}

		public virtual System.Nullable<int> BPGroupID1
		{
			get { return _bPGroupID1; }
			set { _bPGroupID1 = value; }
		}

		public virtual System.Nullable<int> BPGroupID2
		{
			get { return _bPGroupID2; }
			set { _bPGroupID2 = value; }
		}

		public virtual System.Nullable<int> BPGroupID3
		{
			get { return _bPGroupID3; }
			set { _bPGroupID3 = value; }
		}

		public virtual System.Nullable<int> BPGroupID4
		{
			get { return _bPGroupID4; }
			set { _bPGroupID4 = value; }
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

		public virtual System.DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		public virtual System.DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}


	
		public virtual System.Nullable<int> BPTaxGroupCode
		{
			get { return _bPTaxGroupCode; }
			set { _bPTaxGroupCode = value; }
		}

		private BPGroup _bPGroupBPGroup;

		public virtual BPGroup BPGroup
		{
			get { return _bPGroupBPGroup; }
			set { _bPGroupBPGroup = value; }
		}



		#endregion

		/// <summary>
		/// Joins the type name and the value fields into one string and returns that string's hash.
		/// SupplierBP, the User links, BPGroup and WorkGroup are left out.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			// Null strings and null nullable values append nothing, and values go in back to back
			// with no separator. For example, VerdorCode "V1" followed by ExchangeRateType 3 adds
			// "V13".
			sb.Append(_verdorCode);
			sb.Append(_exchangeRateType);
			sb.Append(_currencyCode);
			sb.Append(_exchangeRate);
			sb.Append(_oEItemCodeType);
			sb.Append(_oEUMType);
			sb.Append(_orderTypeID);
			sb.Append(_gLGroupCode);
			sb.Append(_isCheckVendor);
			sb.Append(_purchaseAgentID);
			sb.Append(_aPAmount);
			sb.Append(_storageAreaID);
			sb.Append(_bPGroupID1);
			sb.Append(_bPGroupID2);
			sb.Append(_bPGroupID3);
			sb.Append(_bPGroupID4);
            // Decimals and dates are formatted with the current culture, so the same values can
            // give a different string and hash under another culture.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // Appending a byte array goes through its ToString, which yields the type name, so the
            // version bytes themselves do not change the hash.
            sb.Append(_version);
            sb.Append(_bPTaxGroupCode);
			sb.Append(_workGroupID);
			sb.Append(_gRDiffTolerance);
			sb.Append(_gRDiffTolerance2);
			sb.Append(_gREnterNewItem);

			return sb.ToString().GetHashCode();
		}

		/// <summary>
		/// This sits after GetHashCode but is a property like the others. _workGroupID is part of
		/// the hash, while the WorkGroup object below is not.
		/// </summary>
		public virtual System.Nullable<int> WorkGroupID
		{
			get { return _workGroupID; }
			set { _workGroupID = value; }
		}

		public virtual System.Nullable<int> PurchaseAgentID
		{
			get { return _purchaseAgentID; }
			set { _purchaseAgentID = value; }
		}

		private WorkGroup _workGroup;

		public virtual WorkGroup WorkGroup
		{
			get { return _workGroup; }
			set { _workGroup = value; }
		}


	
		public virtual string GREnterNewItem
		{
			get { return _gREnterNewItem; }
			set { _gREnterNewItem = value; }
		}


	
		public virtual decimal GRDiffTolerance
		{
			get { return _gRDiffTolerance; }
			set { _gRDiffTolerance = value; }
		}


	
		public virtual decimal GRDiffTolerance2
		{
			get { return _gRDiffTolerance2; }
			set { _gRDiffTolerance2 = value; }
		}


	}
}

#pragma warning restore
