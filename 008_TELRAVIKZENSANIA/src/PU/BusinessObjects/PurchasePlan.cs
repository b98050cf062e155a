/*
 * Holds one PurchasePlan record: requested and base quantities with a request date, ordered and
 * received quantities, currency, exchange rate, and suggested, agreed and local prices. It also
 * references three Entity objects, an item and standard item, a work group, a PR and PRDetail, an
 * OrderDetail and another PurchasePlan through SourcePlanPurchasePlan. Every property is a plain
 * virtual get/set with no validation or derivation, so quantities and prices are stored as given
 * and kept consistent by callers. GetHashCode hashes a text of the type name and the scalar
 * fields, none of the references.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	/// <summary>
	/// Serializable; SourcePlanPurchasePlan can chain plans, so serialization follows the whole
	/// chain, and a plan pointing at itself is resolved by object identity.
	/// </summary>
	[Serializable]
	public class PurchasePlan : BusinessBase<Int32>
	{
		/// <summary>
		/// OrderID is an int? kept beside the OrderDetail reference; nothing here ties the two
		/// together, and null means no order ID.
		/// </summary>
		private int? _orderID = null;
		private string _uMCode = string.Empty;
		/// <summary>
		/// RequestQty and BaseRequestQty are separate fields; this class does not convert one into
		/// the other.
		/// </summary>
		private decimal _requestQty;
		private decimal _baseRequestQty;
		private System.DateTime? _requestDate = null;
		/// <summary>
		/// OrderQty and ReceiveQty start at 0 and are not checked against RequestQty.
		/// </summary>
		private decimal _orderQty;
		private decimal _receiveQty;
		private string _currencyCode = string.Empty;
		private decimal _exchangeRate;
		/// <summary>
		/// Unlike PRTDetail, the prices here are non-nullable decimals, so an unset price reads 0
		/// rather than null.
		/// </summary>
		private decimal _suggestedPrice;
		private decimal _price;
		private decimal _localPrice;
		/// <summary>
		/// Optional here as int?, while PRT.PurchaseAgentID is a plain int.
		/// </summary>
		private int? _purchaseAgentID = null;
		private string _comments;
		private int _lineStatus;
		private User _updatedUser;
		private User _createdUser;
		private System.DateTime _createdDate;
		private System.DateTime _updatedDate;
		private byte[] _version;
		private Entity _buyerEntity;
		private Entity _entity;
		private Entity _sellerEntity;
		private Item _item;
		private StdItem _stdItem;
		private WorkGroup _workGroup;
		private PR _pr;
		private PRDetail _pRDetail;
		/// <summary>
		/// Self-referencing link, null when there is no source plan; only callers follow a chain of
		/// plans, never this class or its hash.
		/// </summary>
		private PurchasePlan _sourcePlanPurchasePlan;
		private OrderDetail _orderDetail;

		/// <summary>
		///	Constructor.
		/// </summary>
		public PurchasePlan(){}
		/// <summary>
		/// Get the hash code for current entity.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode() 
		{
			// Same scheme as the other entities: the full type name, then each scalar field in
			// declaration order with no separator, hashed as one string.
			StringBuilder sb = new StringBuilder();
			sb.Append(GetType().FullName);
			// A null OrderID and the default empty UMCode both append nothing, so a new plan's
			// text runs straight from the type name to "00" for RequestQty and BaseRequestQty.
			sb.Append(_orderID);
			sb.Append(_uMCode);
			sb.Append(_requestQty);
			sb.Append(_baseRequestQty);
			// A null RequestDate appends nothing; a set one prints through DateTime.ToString under
			// the current culture, with no sub-second part.
			sb.Append(_requestDate);
			sb.Append(_orderQty);
			sb.Append(_receiveQty);
			sb.Append(_currencyCode);
			sb.Append(_exchangeRate);
			sb.Append(_suggestedPrice);
			// Decimal scale shows in the text: Price 2m appends "2" and 2.00m appends "2.00",
			// which hash differently.
			sb.Append(_price);
			sb.Append(_localPrice);
			sb.Append(_purchaseAgentID);
			sb.Append(_comments);
			sb.Append(_lineStatus);
			sb.Append(_createdDate);
			sb.Append(_updatedDate);
			// Only the array's type name is added, or nothing when null, never its bytes.
			sb.Append(_version);
			// All references are left out, and because the hash follows mutable fields, editing a
			// plan stored in a hash-based collection leaves it under the old hash.
			return sb.ToString().GetHashCode();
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
		/// RequestQty.
		/// </summary>
		public virtual decimal RequestQty
		{
			set 
			{
				this._requestQty = value ;
			}
			get 
			{
				return this._requestQty;
			}
		}
		/// <summary>
		/// BaseRequestQty.
		/// </summary>
		public virtual decimal BaseRequestQty
		{
			set 
			{
				this._baseRequestQty = value ;
			}
			get 
			{
				return this._baseRequestQty;
			}
		}
		/// <summary>
		/// RequestDate.
		/// </summary>
		public virtual System.DateTime? RequestDate
		{
			set 
			{
				this._requestDate = value ;
			}
			get 
			{
				return this._requestDate;
			}
		}
		/// <summary>
		/// OrderQty.
		/// </summary>
		public virtual decimal OrderQty
		{
			set 
			{
				this._orderQty = value ;
			}
			get 
			{
				return this._orderQty;
			}
		}
		/// <summary>
		/// ReceiveQty.
		/// </summary>
		public virtual decimal ReceiveQty
		{
			set 
			{
				this._receiveQty = value ;
			}
			get 
			{
				return this._receiveQty;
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
		/// SuggestedPrice.
		/// </summary>
		public virtual decimal SuggestedPrice
		{
			set 
			{
				this._suggestedPrice = value ;
			}
			get 
			{
				return this._suggestedPrice;
			}
		}
		/// <summary>
		/// Price.
		/// </summary>
		public virtual decimal Price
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
		/// LocalPrice.
		/// </summary>
		public virtual decimal LocalPrice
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
		/// PurchaseAgentID.
		/// </summary>
		public virtual int? PurchaseAgentID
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
		/// BuyerEntity.
		/// </summary>
		public virtual Entity BuyerEntity
		{
			set 
			{
				this._buyerEntity = value ;
			}
			get 
			{
				return this._buyerEntity;
			}

		}
		/// <summary>
		/// Entity.
		/// </summary>
		public virtual Entity Entity
		{
			set 
			{
				this._entity = value ;
			}
			get 
			{
				return this._entity;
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
		/// <summary>
		/// StdItem.
		/// </summary>
		public virtual StdItem StdItem
		{
			set 
			{
				this._stdItem = value ;
			}
			get 
			{
				return this._stdItem;
			}

		}
		/// <summary>
		/// WorkGroup.
		/// </summary>
		public virtual WorkGroup WorkGroup
		{
			set 
			{
				this._workGroup = value ;
			}
			get 
			{
				return this._workGroup;
			}

		}
		/// <summary>
		/// PR.
		/// </summary>
		public virtual PR PR
		{
			set 
			{
				this._pr = value ;
			}
			get 
			{
				return this._pr;
			}

		}
		/// <summary>
		/// PRDetail.
		/// </summary>
		public virtual PRDetail PRDetail
		{
			set 
			{
				this._pRDetail = value ;
			}
			get 
			{
				return this._pRDetail;
			}

		}
		/// <summary>
		/// SourcePlanPurchasePlan.
		/// </summary>
		public virtual PurchasePlan SourcePlanPurchasePlan
		{
			set 
			{
				// Accepts any plan, this one included; no cycle check is made.
				this._sourcePlanPurchasePlan = value ;
			}
			get 
			{
				return this._sourcePlanPurchasePlan;
			}

		}
		/// <summary>
		/// OrderDetail.
		/// </summary>
		public virtual OrderDetail OrderDetail
		{
			set 
			{
				this._orderDetail = value ;
			}
			get 
			{
				return this._orderDetail;
			}

		}




	}
}
