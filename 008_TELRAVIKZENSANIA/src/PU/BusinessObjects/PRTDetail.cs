/*
 * Holds one line of a PRT: item and storage IDs, currency and exchange rate, unit and factor,
 * optional source order references, original and return quantities, several prices and amounts, a
 * tax rate and a line status. It points back to its PRT header and to an Item, and carries its own
 * list of PRTInvAllocDetail records. Every property is a plain virtual get/set over its field with
 * no validation, so no amount is computed from price, quantity, rate or factor here. GetHashCode
 * hashes a text of the type name and the scalar fields, leaving out the header, item, users and
 * allocation list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	/// <summary>
	/// Serializable; the back-reference to the PRT header forms a cycle with that header's list,
	/// which binary serialization resolves by object identity.
	/// </summary>
	[Serializable]
	public class PRTDetail : BusinessBase<Int32>
	{
		private int _stdItemID;
		private int _storageAreaID;
		/// <summary>
		/// _currencyCode, _isLotControl and _uMCode start as empty strings rather than null, so a
		/// new line reads "" until they are set; the setters still accept null.
		/// </summary>
		private string _currencyCode = string.Empty;
		private decimal _exchangeRate;
		private int? _lineNum = null;
		/// <summary>
		/// IsLotControl is a string, not a bool; this class stores whatever text is given and
		/// interprets none of it.
		/// </summary>
		private string _isLotControl = string.Empty;
		private string _lotNo;
		private string _uMCode = string.Empty;
		private decimal _factor;
		/// <summary>
		/// Order references are optional: OrderID and OrderDetailID are null when unset, and
		/// OrderCode is a separate string that nothing here ties to them.
		/// </summary>
		private int? _orderID = null;
		private string _orderCode;
		private int? _orderDetailID = null;
		/// <summary>
		/// QtyOriginal and QtyReturn are stored separately with no check between them, so a return
		/// quantity above the original is accepted here.
		/// </summary>
		private decimal _qtyOriginal;
		private decimal _qtyReturn;
		private int _complaintReasonCode;
		/// <summary>
		/// Price fields are decimal? and stay null until set, while the amount fields are decimal
		/// and read 0 until set.
		/// </summary>
		private decimal? _listPrice = null;
		private decimal? _price = null;
		private decimal _amount;
		private decimal _taxRate;
		private decimal? _pretaxPrice = null;
		private decimal _taxAmount;
		private decimal _pretaxAmount;
		private decimal? _localPrice = null;
		private decimal _localAmount;
		private decimal? _costPrice = null;
		/// <summary>
		/// BaseQty is its own field; this class does not derive it from QtyReturn and Factor.
		/// </summary>
		private decimal _baseQty;
		private string _remark;
		private int _lineStatus;
		private System.DateTime _createdDate;
		private System.DateTime _updatedDate;
		/// <summary>
		/// Empty at creation; these allocation records may also appear in the header's
		/// PRTInvAllocDetails list, and nothing keeps the two lists in step.
		/// </summary>
		private IList<PRTInvAllocDetail> _pRTInvAllocDetails = new List<PRTInvAllocDetail>();
		private User _createdUser;
		private User _updatedUser;
		private byte[] _version;
		/// <summary>
		/// Back-reference to the header; setting it does not add this line to the header's
		/// PRTDetails list.
		/// </summary>
		private PRT _pRT;
		private Item _item;

		/// <summary>
		///	Constructor.
		/// </summary>
		public PRTDetail(){}
		/// <summary>
		/// Get the hash code for current entity.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode() 
		{
			// Same scheme as the header: the full type name, then each scalar field in declaration
			// order, joined with no separator and hashed as one string.
			StringBuilder sb = new StringBuilder();
			sb.Append(GetType().FullName);
			sb.Append(_stdItemID);
			sb.Append(_storageAreaID);
			sb.Append(_currencyCode);
			sb.Append(_exchangeRate);
			// A null nullable appends nothing: with a dot decimal separator, ExchangeRate 1.5 and
			// LineNum 2 give "1.52", the same text as rate 1.52 with a null LineNum.
			sb.Append(_lineNum);
			sb.Append(_isLotControl);
			sb.Append(_lotNo);
			sb.Append(_uMCode);
			sb.Append(_factor);
			sb.Append(_orderID);
			sb.Append(_orderCode);
			sb.Append(_orderDetailID);
			sb.Append(_qtyOriginal);
			// Decimals keep their scale in text, so QtyReturn 5m appends "5" while 5.0m appends
			// "5.0", and the two hash differently.
			sb.Append(_qtyReturn);
			sb.Append(_complaintReasonCode);
			sb.Append(_listPrice);
			sb.Append(_price);
			sb.Append(_amount);
			sb.Append(_taxRate);
			sb.Append(_pretaxPrice);
			sb.Append(_taxAmount);
			sb.Append(_pretaxAmount);
			sb.Append(_localPrice);
			sb.Append(_localAmount);
			sb.Append(_costPrice);
			sb.Append(_baseQty);
			sb.Append(_remark);
			sb.Append(_lineStatus);
			sb.Append(_createdDate);
			sb.Append(_updatedDate);
			// The version array adds only its type name, or nothing when null, never its bytes.
			sb.Append(_version);
			// Header, item, users and allocations are left out, so two lines with equal scalars
			// under different headers share a hash; changing any hashed field after storing the
			// line in a hash-based collection leaves it under the old hash.
			return sb.ToString().GetHashCode();
		}


		
		/// <summary>
		/// StdItemID.
		/// </summary>
		public virtual int StdItemID
		{
			set 
			{
				this._stdItemID = value ;
			}
			get 
			{
				return this._stdItemID;
			}
		}
		/// <summary>
		/// StorageAreaID.
		/// </summary>
		public virtual int StorageAreaID
		{
			set 
			{
				this._storageAreaID = value ;
			}
			get 
			{
				return this._storageAreaID;
			}
		}
		/// <summary>
		/// CurrencyCode.
		/// </summary>
		public virtual string CurrencyCode
		{
			set 
			{
				this._currencyCode = value ;
			}
			get 
			{
				return this._currencyCode;
			}
		}
		/// <summary>
		/// ExchangeRate.
		/// </summary>
		public virtual decimal ExchangeRate
		{
			set 
			{
				this._exchangeRate = value ;
			}
			get 
			{
				return this._exchangeRate;
			}
		}
		/// <summary>
		/// LineNum.
		/// </summary>
		public virtual int? LineNum
		{
			set 
			{
				this._lineNum = value ;
			}
			get 
			{
				return this._lineNum;
			}
		}
		/// <summary>
		/// IsLotControl.
		/// </summary>
		public virtual string IsLotControl
		{
			set 
			{
				this._isLotControl = value ;
			}
			get 
			{
				return this._isLotControl;
			}
		}
		/// <summary>
		/// LotNo.
		/// </summary>
		public virtual string LotNo
		{
			set 
			{
				this._lotNo = value ;
			}
			get 
			{
				return this._lotNo;
			}
		}
		/// <summary>
		/// UMCode.
		/// </summary>
		public virtual string UMCode
		{
			set 
			{
				this._uMCode = value ;
			}
			get 
			{
				return this._uMCode;
			}
		}
		/// <summary>
		/// Factor.
		/// </summary>
		public virtual decimal Factor
		{
			set 
			{
				this._factor = value ;
			}
			get 
			{
				return this._factor;
			}
		}
		/// <summary>
		/// OrderID.
		/// </summary>
		public virtual int? OrderID
		{
			set 
			{
				this._orderID = value ;
			}
			get 
			{
				return this._orderID;
			}
		}
		/// <summary>
		/// OrderCode.
		/// </summary>
		public virtual string OrderCode
		{
			set 
			{
				this._orderCode = value ;
			}
			get 
			{
				return this._orderCode;
			}
		}
		/// <summary>
		/// OrderDetailID.
		/// </summary>
		public virtual int? OrderDetailID
		{
			set 
			{
				this._orderDetailID = value ;
			}
			get 
			{
				return this._orderDetailID;
			}
		}
		/// <summary>
		/// QtyOriginal.
		/// </summary>
		public virtual decimal QtyOriginal
		{
			set 
			{
				this._qtyOriginal = value ;
			}
			get 
			{
				return this._qtyOriginal;
			}
		}
		/// <summary>
		/// QtyReturn.
		/// </summary>
		public virtual decimal QtyReturn
		{
			set 
			{
				this._qtyReturn = value ;
			}
			get 
			{
				return this._qtyReturn;
			}
		}
		/// <summary>
		/// ComplaintReasonCode.
		/// </summary>
		public virtual int ComplaintReasonCode
		{
			set 
			{
				this._complaintReasonCode = value ;
			}
			get 
			{
				return this._complaintReasonCode;
			}
		}
		/// <summary>
		/// ListPrice.
		/// </summary>
		public virtual decimal? ListPrice
		{
			set 
			{
				this._listPrice = value ;
			}
			get 
			{
				return this._listPrice;
			}
		}
		/// <summary>
		/// Price.
		/// </summary>
		public virtual decimal? Price
		{
			set 
			{
				this._price = value ;
			}
			get 
			{
				return this._price;
			}
		}
		/// <summary>
		/// Amount.
		/// </summary>
		public virtual decimal Amount
		{
			set 
			{
				this._amount = value ;
			}
			get 
			{
				return this._amount;
			}
		}
		/// <summary>
		/// TaxRate.
		/// </summary>
		public virtual decimal TaxRate
		{
			set 
			{
				this._taxRate = value ;
			}
			get 
			{
				return this._taxRate;
			}
		}
		/// <summary>
		/// PretaxPrice.
		/// </summary>
		public virtual decimal? PretaxPrice
		{
			set 
			{
				this._pretaxPrice = value ;
			}
			get 
			{
				return this._pretaxPrice;
			}
		}
		/// <summary>
		/// TaxAmount.
		/// </summary>
		public virtual decimal TaxAmount
		{
			set 
			{
				this._taxAmount = value ;
			}
			get 
			{
				return this._taxAmount;
			}
		}
		/// <summary>
		/// PretaxAmount.
		/// </summary>
		public virtual decimal PretaxAmount
		{
			set 
			{
				this._pretaxAmount = value ;
			}
			get 
			{
				return this._pretaxAmount;
			}
		}
		/// <summary>
		/// LocalPrice.
		/// </summary>
		public virtual decimal? LocalPrice
		{
			set 
			{
				this._localPrice = value ;
			}
			get 
			{
				return this._localPrice;
			}
		}
		/// <summary>
		/// LocalAmount.
		/// </summary>
		public virtual decimal LocalAmount
		{
			set 
			{
				this._localAmount = value ;
			}
			get 
			{
				return this._localAmount;
			}
		}
		/// <summary>
		/// CostPrice.
		/// </summary>
		public virtual decimal? CostPrice
		{
			set 
			{
				this._costPrice = value ;
			}
			get 
			{
				return this._costPrice;
			}
		}
		/// <summary>
		/// BaseQty.
		/// </summary>
		public virtual decimal BaseQty
		{
			set 
			{
				this._baseQty = value ;
			}
			get 
			{
				return this._baseQty;
			}
		}
		/// <summary>
		/// Remark.
		/// </summary>
		public virtual string Remark
		{
			set 
			{
				this._remark = value ;
			}
			get 
			{
				return this._remark;
			}
		}
		/// <summary>
		/// LineStatus.
		/// </summary>
		public virtual int LineStatus
		{
			set 
			{
				this._lineStatus = value ;
			}
			get 
			{
				return this._lineStatus;
			}
		}
		/// <summary>
		/// CreatedDate.
		/// </summary>
		public virtual System.DateTime CreatedDate
		{
			set 
			{
				this._createdDate = value ;
			}
			get 
			{
				return this._createdDate;
			}
		}
		/// <summary>
		/// UpdatedDate.
		/// </summary>
		public virtual System.DateTime UpdatedDate
		{
			set 
			{
				this._updatedDate = value ;
			}
			get 
			{
				return this._updatedDate;
			}
		}

		public virtual IList<PRTInvAllocDetail> PRTInvAllocDetails
		{
			set 
			{
				// Replaces the list reference outright; records in the previous list are not moved
				// or relinked.
				this._pRTInvAllocDetails = value ;
			}
			get 
			{
				return this._pRTInvAllocDetails;
			}

		}

		/// <summary>
		/// CreatedUser.
		/// </summary>
		public virtual User CreatedUser
		{
			set 
			{
				this._createdUser = value ;
			}
			get 
			{
				return this._createdUser;
			}

		}

		/// <summary>
		/// UpdatedUser.
		/// </summary>
		public virtual User UpdatedUser
		{
			set 
			{
				this._updatedUser = value ;
			}
			get 
			{
				return this._updatedUser;
			}

		}
		/// <summary>
		/// Version.
		/// </summary>
		public virtual byte[] Version
		{
			set 
			{
				// The array is stored by reference, so later changes to the caller's array show
				// through here.
				this._version = value ;
			}
			get 
			{
				return this._version;
			}
		}
		/// <summary>
		/// PRT.
		/// </summary>
		public virtual PRT PRT
		{
			set 
			{
				// Stores only this side of the link; the header's PRTDetails list is untouched.
				this._pRT = value ;
			}
			get 
			{
				return this._pRT;
			}

		}
		/// <summary>
		/// Item.
		/// </summary>
		public virtual Item Item
		{
			set 
			{
				this._item = value ;
			}
			get 
			{
				return this._item;
			}

		}




	}
}
