/*
 * Holds one serializable BusinessBase<int> record that points to a PR. It keeps its own price,
 * exchange rate, quantity, date and status values, and references users, SellerEntity, Item,
 * StdItem, PR and a PurchasePlans list. PRDetailManager loads these objects with NHibernate
 * criteria that join on the SellerEntity, Item, StdItem and PR property names and match each one's
 * Id. Every property is a plain virtual get/set with no checks, and GetHashCode is built from the
 * current scalar field values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.Common;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{	
	[Serializable]
	public class PRDetail : BusinessBase<int>
	{ 
		public PRDetail() {}


		#region Basic Proeprties

		/// <summary>
		/// Nothing here validates these values or ties them together: LocalPrice is not computed
		/// from Price and ExchangeRate, and BaseRequestQty is not computed from RequestQty.
		/// </summary>
		private int _lineNum;
		private string _currencyCode = string.Empty;		
		private decimal _exchangeRate;
		private decimal _price;
		private decimal _localPrice;
		private string _uMCode = string.Empty;		
		private decimal _requestQty;
		private decimal _baseRequestQty;
		/// <summary>
		/// RequestDate starts null and stays null until it is set; a null value adds no text to the
		/// hash string.
		/// </summary>
		private DateTime? _requestDate = null;		
		/// <summary>
		/// _isUrgent and _comments start null, unlike the string.Empty codes above; in the hash,
		/// null and empty both append nothing.
		/// </summary>
		private string _isUrgent;
		private string _comments;		
		private int _lineStatus;	
		/// <summary>
		/// Unset dates hold DateTime.MinValue rather than null, so they still write date text into
		/// the hash.
		/// </summary>
		private DateTime _createdDate = DateTime.MinValue;		
		private DateTime _updatedDate = DateTime.MinValue;
	
   	
 		/// <summary>
 		/// Joins the type's full name, each scalar field and Version with no separators, then
 		/// hashes that string; Id and the object references are left out. With no separators,
 		/// LineNum 12 with an empty CurrencyCode and LineNum 1 with CurrencyCode "2" give the same
 		/// text. Decimals keep their scale and use the current culture, so Price 1.50 and 1.5
 		/// differ. Any setter on a scalar field changes the result.
 		/// </summary>
 		public override int GetHashCode() 
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(_lineNum);
			sb.Append(_currencyCode);
			sb.Append(_exchangeRate);
			sb.Append(_price);
			sb.Append(_localPrice);
			sb.Append(_uMCode);
			sb.Append(_requestQty);
			sb.Append(_baseRequestQty);
			sb.Append(_requestDate);
			sb.Append(_isUrgent);
			sb.Append(_comments);
			sb.Append(_lineStatus);
			sb.Append(_createdDate);
			sb.Append(_updatedDate);			
			// A byte array goes through Append(object), which writes its type name and not its
			// bytes, so the contents of Version never change the hash. A null Version adds
			// nothing.
			sb.Append(_version);
			return sb.ToString().GetHashCode();
		}
		
		/// <summary>
		/// The properties are virtual, as NHibernate needs in order to proxy a mapped class.
		/// </summary>
		public virtual int LineNum
		{
			set{ _lineNum = value; }
			get{ return _lineNum; }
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
			
		public virtual decimal LocalPrice
		{
			set{ _localPrice = value; }
			get{ return _localPrice; }
		}
			
		public virtual string UMCode
		{
			set{ _uMCode = value; }
			get{ return _uMCode; }
		}
			
		public virtual decimal RequestQty
		{
			set{ _requestQty = value; }
			get{ return _requestQty; }
		}
			
		public virtual decimal BaseRequestQty
		{
			set{ _baseRequestQty = value; }
			get{ return _baseRequestQty; }
		}
			
		public virtual DateTime? RequestDate
		{
			set{ _requestDate = value; }
			get{ return _requestDate; }
		}
			
		public virtual string IsUrgent
		{
			set{ _isUrgent = value; }
			get{ return _isUrgent; }
		}
			
		public virtual string Comments
		{
			set{ _comments = value; }
			get{ return _comments; }
		}
			
		public virtual int LineStatus
		{
			set{ _lineStatus = value; }
			get{ return _lineStatus; }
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
	
				
		/// <summary>
		/// Starts as an empty list so a new instance can be enumerated at once; the setter accepts
		/// any list, null included.
		/// </summary>
		private IList<PurchasePlan> _purchasePlans = new List<PurchasePlan>();
		#endregion
	
		
		#region Property					

		
		
		
		/// <summary>
		/// None of these references is in the hash. PRDetailManager passes SellerEntity, Item,
		/// StdItem and PR as strings to CreateCriteria, so renaming any of them breaks those
		/// queries.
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
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _sellerEntity;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity SellerEntity
		{
		 	set{ _sellerEntity = value; }
		 	get{ return _sellerEntity; }
		}
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item Item
		{
		 	set{ _item = value; }
		 	get{ return _item; }
		}
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem _stdItem;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem StdItem
		{
		 	set{ _stdItem = value; }
		 	get{ return _stdItem; }
		}
		
		private PR _pr;
		public virtual PR PR
		{
		 	set{ _pr = value; }
		 	get{ return _pr; }
		}
		
		public virtual IList<PurchasePlan> PurchasePlans
		{
			set{ _purchasePlans = value; }
			get{ return _purchasePlans; }
		}
		
		

		#endregion
	
		#region Method
		#endregion
	}	
}
