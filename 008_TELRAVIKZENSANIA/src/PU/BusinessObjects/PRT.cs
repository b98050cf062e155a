/*
 * Holds the header of one PRT document as a plain data object: codes, dates, accounting period,
 * party and term IDs, four amounts and a status. It also holds two child lists, PRTDetail lines
 * and PRTInvAllocDetail records, and references to users, entities and an order type. Every
 * property is a virtual get/set pair over a private field with no validation, conversion or side
 * effect, so values are stored exactly as given and the caller keeps related objects consistent.
 * GetHashCode is the only method with logic; it hashes a text built from the type name and the
 * scalar fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	/// <summary>
	/// Serializable, so the header, its child lists and the referenced users and entities are
	/// written as one object graph; each referenced type must also be serializable for that to
	/// succeed.
	/// </summary>
	[Serializable]
	public class PRT : BusinessBase<Int32>
	{
		private string _pRTCode;
		/// <summary>
		/// Nullable dates start as null, so an unset date stays apart from a real one; non-nullable
		/// dates such as _createdDate start at DateTime.MinValue instead.
		/// </summary>
		private System.DateTime? _documentDate = null;
		/// <summary>
		/// Non-nullable ID fields read 0 when never set, so 0 is what an unassigned ID looks like;
		/// the int? fields such as _carrierID use null for that case.
		/// </summary>
		private int _workGroupID;
		private int _purchaseAgentID;
		private int _sOBID;
		private int _accYear;
		private int _accPeriod;
		private System.DateTime? _postDate = null;
		private int _buyerID;
		private int _shipFromID;
		private int _shipToID;
		private int _billToID;
		private int? _carrierID = null;
		private int _deptID;
		private int? _revision = null;
		private int? _paymentTermID = null;
		private int? _shipmentTermCode = null;
		private int? _shipmentMethodCode = null;
		private int? _paymentMethodCode = null;
		private int _returnReasonCode;
		private int _relatedDocType;
		private int? _relatedDocID = null;
		private string _relatedDocCode;
		private string _refrenceNo;
		/// <summary>
		/// The four amounts are stored independently; nothing in this class keeps TotalAmount,
		/// TaxAmount and PretaxAmount in step, so whoever sets one must set the others.
		/// </summary>
		private decimal _totalAmount;
		private decimal _localTotalAmount;
		private decimal _taxAmount;
		private decimal _pretaxAmount;
		private int? _storageAreaID = null;
		private int? _printNum = null;
		private string _comments;
		private int _status;
		private System.DateTime _createdDate;
		private System.DateTime _updatedDate;
		/// <summary>
		/// Starts as an empty list so lines can be added to a new header without a null check; the
		/// setter may replace it with any list, null included.
		/// </summary>
		private IList<PRTDetail> _pRTDetails = new List<PRTDetail>();
		/// <summary>
		/// Also an empty list at creation; the same allocation record may sit here and in a line's
		/// own PRTInvAllocDetails list, and nothing keeps the two in step.
		/// </summary>
		private IList<PRTInvAllocDetail> _pRTInvAllocDetails = new List<PRTInvAllocDetail>();
		private User _createdUser;
		private User _updatedUser;
		/// <summary>
		/// Row version bytes; only the array's type name, not its content, reaches the hash.
		/// </summary>
		private byte[] _version;
		private Entity _entity;
		private OrderType _returnOrderType;
		private Entity _sellerEntity;

		/// <summary>
		///	Constructor.
		/// </summary>
		public PRT(){}
		/// <summary>
		/// Get the hash code for current entity.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode() 
		{
			// Builds one string from the full type name followed by each scalar field in
			// declaration order, then returns that string's hash, so two headers with equal field
			// values give equal hashes.
			StringBuilder sb = new StringBuilder();
			// Leading with the full type name,
			// TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRT, keeps this text apart from
			// another type whose fields happen to print the same.
			sb.Append(GetType().FullName);
			sb.Append(_pRTCode);
			// A null nullable field goes through Append(object) and appends nothing, so a null
			// DocumentDate leaves no mark in the text.
			sb.Append(_documentDate);
			// Fields are joined with no separator: WorkGroupID 1 followed by PurchaseAgentID 23
			// gives "123", the same as 12 followed by 3, so such pairs share a hash.
			sb.Append(_workGroupID);
			sb.Append(_purchaseAgentID);
			sb.Append(_sOBID);
			sb.Append(_accYear);
			sb.Append(_accPeriod);
			sb.Append(_postDate);
			sb.Append(_buyerID);
			sb.Append(_shipFromID);
			sb.Append(_shipToID);
			sb.Append(_billToID);
			sb.Append(_carrierID);
			sb.Append(_deptID);
			sb.Append(_revision);
			sb.Append(_paymentTermID);
			sb.Append(_shipmentTermCode);
			sb.Append(_shipmentMethodCode);
			sb.Append(_paymentMethodCode);
			sb.Append(_returnReasonCode);
			sb.Append(_relatedDocType);
			sb.Append(_relatedDocID);
			sb.Append(_relatedDocCode);
			sb.Append(_refrenceNo);
			// Decimals print with their stored scale, so a TotalAmount of 10m appends "10" and
			// 10.00m appends "10.00", and they hash differently though numerically equal.
			sb.Append(_totalAmount);
			sb.Append(_localTotalAmount);
			sb.Append(_taxAmount);
			sb.Append(_pretaxAmount);
			sb.Append(_storageAreaID);
			sb.Append(_printNum);
			sb.Append(_comments);
			sb.Append(_status);
			// DateTime values print through their default ToString, which follows the current
			// culture and drops sub-second parts, so two times within the same second append the
			// same text.
			sb.Append(_createdDate);
			sb.Append(_updatedDate);
			// A byte array appends its type name "System.Byte[]", so every non-null version gives
			// the same text here, and a null one appends nothing.
			sb.Append(_version);
			// The hash follows mutable fields, so changing any of them after storing the header in
			// a hash-based set or as a dictionary key leaves it filed under the old hash; related
			// objects and both child lists are left out.
			return sb.ToString().GetHashCode();
		}

		
		/// <summary>
		/// PRTCode.
		/// </summary>
		public virtual string PRTCode
		{
			set 
			{
				// Like every setter in this class, stores the value as given with no check and no
				// notification.
				this._pRTCode = value ;
			}
			get 
			{
				return this._pRTCode;
			}
		}
		/// <summary>
		/// DocumentDate.
		/// </summary>
		public virtual System.DateTime? DocumentDate
		{
			set 
			{
				this._documentDate = value ;
			}
			get 
			{
				return this._documentDate;
			}
		}
		/// <summary>
		/// WorkGroupID.
		/// </summary>
		public virtual int WorkGroupID
		{
			set 
			{
				this._workGroupID = value ;
			}
			get 
			{
				return this._workGroupID;
			}
		}
		/// <summary>
		/// PurchaseAgentID.
		/// </summary>
		public virtual int PurchaseAgentID
		{
			set 
			{
				this._purchaseAgentID = value ;
			}
			get 
			{
				return this._purchaseAgentID;
			}
		}
		/// <summary>
		/// SOBID.
		/// </summary>
		public virtual int SOBID
		{
			set 
			{
				this._sOBID = value ;
			}
			get 
			{
				return this._sOBID;
			}
		}
		/// <summary>
		/// AccYear.
		/// </summary>
		public virtual int AccYear
		{
			set 
			{
				this._accYear = value ;
			}
			get 
			{
				return this._accYear;
			}
		}
		/// <summary>
		/// AccPeriod.
		/// </summary>
		public virtual int AccPeriod
		{
			set 
			{
				this._accPeriod = value ;
			}
			get 
			{
				return this._accPeriod;
			}
		}
		/// <summary>
		/// PostDate.
		/// </summary>
		public virtual System.DateTime? PostDate
		{
			set 
			{
				this._postDate = value ;
			}
			get 
			{
				return this._postDate;
			}
		}
		/// <summary>
		/// BuyerID.
		/// </summary>
		public virtual int BuyerID
		{
			set 
			{
				this._buyerID = value ;
			}
			get 
			{
				return this._buyerID;
			}
		}
		/// <summary>
		/// ShipFromID.
		/// </summary>
		public virtual int ShipFromID
		{
			set 
			{
				this._shipFromID = value ;
			}
			get 
			{
				return this._shipFromID;
			}
		}
		/// <summary>
		/// ShipToID.
		/// </summary>
		public virtual int ShipToID
		{
			set 
			{
				this._shipToID = value ;
			}
			get 
			{
				return this._shipToID;
			}
		}
		/// <summary>
		/// BillToID.
		/// </summary>
		public virtual int BillToID
		{
			set 
			{
				this._billToID = value ;
			}
			get 
			{
				return this._billToID;
			}
		}
		/// <summary>
		/// CarrierID.
		/// </summary>
		public virtual int? CarrierID
		{
			set 
			{
				this._carrierID = value ;
			}
			get 
			{
				return this._carrierID;
			}
		}
		/// <summary>
		/// DeptID.
		/// </summary>
		public virtual int DeptID
		{
			set 
			{
				this._deptID = value ;
			}
			get 
			{
				return this._deptID;
			}
		}
		/// <summary>
		/// Revision.
		/// </summary>
		public virtual int? Revision
		{
			set 
			{
				this._revision = value ;
			}
			get 
			{
				return this._revision;
			}
		}
		/// <summary>
		/// PaymentTermID.
		/// </summary>
		public virtual int? PaymentTermID
		{
			set 
			{
				this._paymentTermID = value ;
			}
			get 
			{
				return this._paymentTermID;
			}
		}
		/// <summary>
		/// ShipmentTermCode.
		/// </summary>
		public virtual int? ShipmentTermCode
		{
			set 
			{
				this._shipmentTermCode = value ;
			}
			get 
			{
				return this._shipmentTermCode;
			}
		}
		/// <summary>
		/// ShipmentMethodCode.
		/// </summary>
		public virtual int? ShipmentMethodCode
		{
			set 
			{
				this._shipmentMethodCode = value ;
			}
			get 
			{
				return this._shipmentMethodCode;
			}
		}
		/// <summary>
		/// PaymentMethodCode.
		/// </summary>
		public virtual int? PaymentMethodCode
		{
			set 
			{
				this._paymentMethodCode = value ;
			}
			get 
			{
				return this._paymentMethodCode;
			}
		}
		/// <summary>
		/// ReturnReasonCode.
		/// </summary>
		public virtual int ReturnReasonCode
		{
			set 
			{
				this._returnReasonCode = value ;
			}
			get 
			{
				return this._returnReasonCode;
			}
		}
		/// <summary>
		/// RelatedDocType.
		/// </summary>
		public virtual int RelatedDocType
		{
			set 
			{
				this._relatedDocType = value ;
			}
			get 
			{
				return this._relatedDocType;
			}
		}
		/// <summary>
		/// RelatedDocID.
		/// </summary>
		public virtual int? RelatedDocID
		{
			set 
			{
				this._relatedDocID = value ;
			}
			get 
			{
				return this._relatedDocID;
			}
		}
		/// <summary>
		/// RelatedDocCode.
		/// </summary>
		public virtual string RelatedDocCode
		{
			set 
			{
				this._relatedDocCode = value ;
			}
			get 
			{
				return this._relatedDocCode;
			}
		}
		/// <summary>
		/// RefrenceNo.
		/// </summary>
		public virtual string RefrenceNo
		{
			set 
			{
				this._refrenceNo = value ;
			}
			get 
			{
				return this._refrenceNo;
			}
		}
		/// <summary>
		/// TotalAmount.
		/// </summary>
		public virtual decimal TotalAmount
		{
			set 
			{
				this._totalAmount = value ;
			}
			get 
			{
				return this._totalAmount;
			}
		}
		/// <summary>
		/// LocalTotalAmount.
		/// </summary>
		public virtual decimal LocalTotalAmount
		{
			set 
			{
				this._localTotalAmount = value ;
			}
			get 
			{
				return this._localTotalAmount;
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
		/// StorageAreaID.
		/// </summary>
		public virtual int? StorageAreaID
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
		/// PrintNum.
		/// </summary>
		public virtual int? PrintNum
		{
			set 
			{
				this._printNum = value ;
			}
			get 
			{
				return this._printNum;
			}
		}
		/// <summary>
		/// Comments.
		/// </summary>
		public virtual string Comments
		{
			set 
			{
				this._comments = value ;
			}
			get 
			{
				return this._comments;
			}
		}
		/// <summary>
		/// Status.
		/// </summary>
		public virtual int Status
		{
			set 
			{
				this._status = value ;
			}
			get 
			{
				return this._status;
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

		/// <summary>
		/// Adding a PRTDetail to this list does not set that line's PRT property; the caller must
		/// set both sides.
		/// </summary>
		public virtual IList<PRTDetail> PRTDetails
		{
			set 
			{
				this._pRTDetails = value ;
			}
			get 
			{
				// Returns the live list, not a copy, so callers that add or remove items change
				// this header's lines directly.
				return this._pRTDetails;
			}

		}

		/// <summary>
		/// Adding a record here sets neither its PRT nor its PRTDetail reference, and does not add
		/// it to the matching line's list.
		/// </summary>
		public virtual IList<PRTInvAllocDetail> PRTInvAllocDetails
		{
			set 
			{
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
				// through this property.
				this._version = value ;
			}
			get 
			{
				return this._version;
			}
		}
		/// <summary>
		/// Entity.
		/// </summary>
		public virtual Entity Entity
		{
			set 
			{
				// Entity and SellerEntity are independent references of the same type; they may
				// point to the same object or different ones.
				this._entity = value ;
			}
			get 
			{
				return this._entity;
			}

		}
		/// <summary>
		/// ReturnOrderType.
		/// </summary>
		public virtual OrderType ReturnOrderType
		{
			set 
			{
				this._returnOrderType = value ;
			}
			get 
			{
				return this._returnOrderType;
			}

		}
		/// <summary>
		/// SellerEntity.
		/// </summary>
		public virtual Entity SellerEntity
		{
			set 
			{
				this._sellerEntity = value ;
			}
			get 
			{
				return this._sellerEntity;
			}

		}




	}
}
