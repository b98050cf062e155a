/*
 * Keeps one serializable BusinessBase<int> purchase history record. Most of its links are stored
 * as plain int ids (seller, buyer, items, related document, bill-to, ship-from, ship-to, terms,
 * department), and only the two users and Entity are object references. Money appears as
 * document-currency, pre-tax and local values, several with invoiced counterparts, but no code
 * here derives one from another. GetHashCode turns every scalar field into one string and hashes
 * it.
 */
using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.Common;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{	
	[Serializable]
	public class PurchaseHistory : BusinessBase<int>
	{ 
		public PurchaseHistory() {}


		#region Basic Proeprties

		/// <summary>
		/// Non-nullable id fields read 0 until they are assigned, so an unset id looks the same as
		/// an assigned 0. The int? fields start null instead.
		/// </summary>
		private int _sellerID;
		private int _buyerID;
		/// <summary>
		/// A null int? appends no characters to the hash text, while 0 appends "0", so null and 0
		/// hash differently.
		/// </summary>
		private int? _orderTypeID = null;
		private int _stdItemID;
		private int _itemID;
		/// <summary>
		/// RelatedDocType, RelatedDocCode, RelatedDocID and RelatedDocDetailID are independent
		/// values; nothing here checks that they describe the same document.
		/// </summary>
		private int _relatedDocType;
		private string _relatedDocCode;
		private int _relatedDocID;
		private int _relatedDocDetailID;
		private DateTime? _docDate = null;		
		private DateTime? _postDate = null;		
		private int _billToID;
		private int _shipFromID;
		private int _shipToID;
		private int? _carrierID = null;
		private int _workGroupID;
		private int _purchaseAgentID;
		private int _paymentTermID;
		/// <summary>
		/// These three fields are ints despite the Code suffix, while OrderCode and CurrencyCode
		/// are strings.
		/// </summary>
		private int _shipmentTermCode;
		private int _shipmentMethodCode;
		private int _paymentMethodCode;
		private int? _orderID = null;
		private string _orderCode;
		private int _deptID;
		/// <summary>
		/// CurrencyCode starts as string.Empty, but OrderCode and RelatedDocCode start null; in the
		/// hash both forms append nothing.
		/// </summary>
		private string _currencyCode = string.Empty;		
		/// <summary>
		/// Each amount is kept exactly as set. Nothing here computes Amount from Price and Qty,
		/// TaxAmount from TaxRate, or LocalAmount from ExchangeRate.
		/// </summary>
		private decimal _exchangeRate;
		private decimal _price;
		private decimal _qty;
		private decimal _qtyInvoiced;
		private decimal _amount;
		private decimal _amountInvoiced;
		private decimal _taxAmount;
		private decimal _taxRate;
		private decimal _taxAmountInvoiced;
		/// <summary>
		/// PretaxPrice and LocalPrice are nullable while PretaxAmount and LocalAmount are not, so
		/// an unknown price reads as null but an unset amount reads as 0.
		/// </summary>
		private decimal? _pretaxPrice = null;
		private decimal _pretaxAmount;
		private decimal? _localPrice = null;
		private decimal _localAmount;
		private decimal _localAmountInvoiced;
		/// <summary>
		/// Unset dates hold DateTime.MinValue, not null, unlike DocDate and PostDate, which start
		/// null.
		/// </summary>
		private DateTime _createdDate = DateTime.MinValue;		
		private DateTime _updatedDate = DateTime.MinValue;
	
   	
 		/// <summary>
 		/// Appends the type name and each scalar field in declaration order with no separators,
 		/// then hashes the string. Adjacent numbers can merge: OrderTypeID null with StdItemID 12
 		/// writes "12", the same as OrderTypeID 1 with StdItemID 2. Decimals keep their scale and
 		/// use the current culture, so Qty 2.0 and Qty 2 write different text. Id, the users and
 		/// Entity are not included, and any scalar setter changes the result.
 		/// </summary>
 		public override int GetHashCode() 
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(_sellerID);
			sb.Append(_buyerID);
			sb.Append(_orderTypeID);
			sb.Append(_stdItemID);
			sb.Append(_itemID);
			sb.Append(_relatedDocType);
			sb.Append(_relatedDocCode);
			sb.Append(_relatedDocID);
			sb.Append(_relatedDocDetailID);
			sb.Append(_docDate);
			sb.Append(_postDate);
			sb.Append(_billToID);
			sb.Append(_shipFromID);
			sb.Append(_shipToID);
			sb.Append(_carrierID);
			sb.Append(_workGroupID);
			sb.Append(_purchaseAgentID);
			sb.Append(_paymentTermID);
			sb.Append(_shipmentTermCode);
			sb.Append(_shipmentMethodCode);
			sb.Append(_paymentMethodCode);
			sb.Append(_orderID);
			sb.Append(_orderCode);
			sb.Append(_deptID);
			sb.Append(_currencyCode);
			sb.Append(_exchangeRate);
			sb.Append(_price);
			sb.Append(_qty);
			sb.Append(_qtyInvoiced);
			sb.Append(_amount);
			sb.Append(_amountInvoiced);
			sb.Append(_taxAmount);
			sb.Append(_taxRate);
			sb.Append(_taxAmountInvoiced);
			sb.Append(_pretaxPrice);
			sb.Append(_pretaxAmount);
			sb.Append(_localPrice);
			sb.Append(_localAmount);
			sb.Append(_localAmountInvoiced);
			sb.Append(_createdDate);
			sb.Append(_updatedDate);			
			// Version goes through Append(object), so a set array adds only the text System.Byte[]
			// and its bytes never affect the hash.
			sb.Append(_version);
			return sb.ToString().GetHashCode();
		}
		
		/// <summary>
		/// Every property is virtual and only stores or returns its field, with no checks on range
		/// or sign.
		/// </summary>
		public virtual int SellerID
		{
			set{ _sellerID = value; }
			get{ return _sellerID; }
		}
			
		public virtual int BuyerID
		{
			set{ _buyerID = value; }
			get{ return _buyerID; }
		}
			
		public virtual int? OrderTypeID
		{
			set{ _orderTypeID = value; }
			get{ return _orderTypeID; }
		}
			
		public virtual int StdItemID
		{
			set{ _stdItemID = value; }
			get{ return _stdItemID; }
		}
			
		public virtual int ItemID
		{
			set{ _itemID = value; }
			get{ return _itemID; }
		}
			
		public virtual int RelatedDocType
		{
			set{ _relatedDocType = value; }
			get{ return _relatedDocType; }
		}
			
		public virtual string RelatedDocCode
		{
			set{ _relatedDocCode = value; }
			get{ return _relatedDocCode; }
		}
			
		public virtual int RelatedDocID
		{
			set{ _relatedDocID = value; }
			get{ return _relatedDocID; }
		}
			
		public virtual int RelatedDocDetailID
		{
			set{ _relatedDocDetailID = value; }
			get{ return _relatedDocDetailID; }
		}
			
		public virtual DateTime? DocDate
		{
			set{ _docDate = value; }
			get{ return _docDate; }
		}
			
		public virtual DateTime? PostDate
		{
			set{ _postDate = value; }
			get{ return _postDate; }
		}
			
		public virtual int BillToID
		{
			set{ _billToID = value; }
			get{ return _billToID; }
		}
			
		public virtual int ShipFromID
		{
			set{ _shipFromID = value; }
			get{ return _shipFromID; }
		}
			
		public virtual int ShipToID
		{
			set{ _shipToID = value; }
			get{ return _shipToID; }
		}
			
		public virtual int? CarrierID
		{
			set{ _carrierID = value; }
			get{ return _carrierID; }
		}
			
		public virtual int WorkGroupID
		{
			set{ _workGroupID = value; }
			get{ return _workGroupID; }
		}
			
		public virtual int PurchaseAgentID
		{
			set{ _purchaseAgentID = value; }
			get{ return _purchaseAgentID; }
		}
			
		public virtual int PaymentTermID
		{
			set{ _paymentTermID = value; }
			get{ return _paymentTermID; }
		}
			
		public virtual int ShipmentTermCode
		{
			set{ _shipmentTermCode = value; }
			get{ return _shipmentTermCode; }
		}
			
		public virtual int ShipmentMethodCode
		{
			set{ _shipmentMethodCode = value; }
			get{ return _shipmentMethodCode; }
		}
			
		public virtual int PaymentMethodCode
		{
			set{ _paymentMethodCode = value; }
			get{ return _paymentMethodCode; }
		}
			
		public virtual int? OrderID
		{
			set{ _orderID = value; }
			get{ return _orderID; }
		}
			
		public virtual string OrderCode
		{
			set{ _orderCode = value; }
			get{ return _orderCode; }
		}
			
		public virtual int DeptID
		{
			set{ _deptID = value; }
			get{ return _deptID; }
		}
			
		public virtual string CurrencyCode
		{
			set{ _currencyCode = value; }
			get{ return _currencyCode; }
		}
			
		public virtual decimal ExchangeRate
		{
			set{ _exchangeRate = value; }
			get{ return _exchangeRate; }
		}
			
		public virtual decimal Price
		{
			set{ _price = value; }
			get{ return _price; }
		}
			
		public virtual decimal Qty
		{
			set{ _qty = value; }
			get{ return _qty; }
		}
			
		public virtual decimal QtyInvoiced
		{
			set{ _qtyInvoiced = value; }
			get{ return _qtyInvoiced; }
		}
			
		public virtual decimal Amount
		{
			set{ _amount = value; }
			get{ return _amount; }
		}
			
		public virtual decimal AmountInvoiced
		{
			set{ _amountInvoiced = value; }
			get{ return _amountInvoiced; }
		}
			
		public virtual decimal TaxAmount
		{
			set{ _taxAmount = value; }
			get{ return _taxAmount; }
		}
			
		public virtual decimal TaxRate
		{
			set{ _taxRate = value; }
			get{ return _taxRate; }
		}
			
		public virtual decimal TaxAmountInvoiced
		{
			set{ _taxAmountInvoiced = value; }
			get{ return _taxAmountInvoiced; }
		}
			
		public virtual decimal? PretaxPrice
		{
			set{ _pretaxPrice = value; }
			get{ return _pretaxPrice; }
		}
			
		public virtual decimal PretaxAmount
		{
			set{ _pretaxAmount = value; }
			get{ return _pretaxAmount; }
		}
			
		public virtual decimal? LocalPrice
		{
			set{ _localPrice = value; }
			get{ return _localPrice; }
		}
			
		public virtual decimal LocalAmount
		{
			set{ _localAmount = value; }
			get{ return _localAmount; }
		}
			
		public virtual decimal LocalAmountInvoiced
		{
			set{ _localAmountInvoiced = value; }
			get{ return _localAmountInvoiced; }
		}
			
		public virtual DateTime CreatedDate
		{
			set{ _createdDate = value; }
			get{ return _createdDate; }
		}
			
		public virtual DateTime UpdatedDate
		{
			set{ _updatedDate = value; }
			get{ return _updatedDate; }
		}
		
		#endregion

		
		#region ECollections
	
		#endregion
	
		
		#region Property					

		
		
		
		/// <summary>
		/// The users, Version and Entity below are the only members held as objects or arrays; all
		/// other links are the int ids above. Apart from Version, these references are not part of
		/// the hash.
		/// </summary>
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
		{
		 	set{ _createdUser = value; }
		 	get{ return _createdUser; }
		}
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
		{
		 	set{ _updatedUser = value; }
		 	get{ return _updatedUser; }
		}
		
		private byte[] _version;
		public virtual byte[] Version
		{
		 	set{ _version = value; }
		 	get{ return _version; }
		}
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _entity;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity
		{
		 	set{ _entity = value; }
		 	get{ return _entity; }
		}
		
		

		#endregion
	
		#region Method
		#endregion
	}	
}
