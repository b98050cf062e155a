using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// Summary description for InvBalance.
    /// </summary>
	
	[System.Serializable()]
	public class InvBalance : TELRAVIK.Framework.DataAccess.BusinessBase<int>
	{
	    /// <summary>
	    /// InQty, OutQty and BalanceQty are three separate fields. Nothing in this class derives
	    /// BalanceQty from the other two, so each must be set on its own.
	    /// </summary>
	    private string _comments;
	    private decimal _inQty;
	    private decimal _outQty;
	    private decimal _balanceQty;
        /// <summary>
        /// Dates start at DateTime.MinValue, not null, so an unset date reads as MinValue.
        /// </summary>
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
	    private byte[] _version;
	    private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _entity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea _storageArea;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem _stdItem;

		/// <summary> 
		/// Constructor
		/// </summary>
		public InvBalance()
		{}
		
		/// <summary> 
		/// Overrides method in order to calculate unique hashcode identifier for each entity
		/// </summary>
		/// <returns>Returns hashcode based on the values of the properties specified in the strBuild</returns>
		public override int GetHashCode()
		{
			// Only scalar fields go into the hash. Entity, item, storage area, std item and users
			// are left out, so balances for different items with equal quantities, comments and
			// dates hash alike.
			StringBuilder strBuild = new StringBuilder();
            strBuild.Append(this.GetType().FullName);
            strBuild.Append(this._comments);
            // Quantities are joined with no separator. In 1 and out 23 give "123", the same as in
            // 12 and out 3.
            strBuild.Append(this._inQty);
            strBuild.Append(this._outQty);
            // Decimal text keeps its scale and follows the current culture. 10m and 10.00m hash
            // differently, and the same balance can hash differently under another culture.
            strBuild.Append(this._balanceQty);
            strBuild.Append(this._createdDate);
            strBuild.Append(this._updatedDate);
            // Only the array's type name is added, so version bytes do not affect the hash. Null
            // adds nothing.
            strBuild.Append(this._version);
			// The result changes whenever a setter above changes a field. It is not guaranteed
			// stable across processes, so it must not be stored.
			return strBuild.ToString().GetHashCode();;
		}

        /// <summary> 
        /// Property for Comments
        /// </summary>
        public virtual string Comments
        {
            get { return this._comments; }
            set { this._comments = value; }
        }

        /// <summary> 
        /// Property for InQty
        /// </summary>
        public virtual decimal InQty
        {
            get { return this._inQty; }
            set { this._inQty = value; }
        }

        /// <summary> 
        /// Property for OutQty
        /// </summary>
        public virtual decimal OutQty
        {
            get { return this._outQty; }
            set { this._outQty = value; }
        }

        /// <summary> 
        /// Property for BalanceQty
        /// </summary>
        public virtual decimal BalanceQty
        {
            get { return this._balanceQty; }
            set { this._balanceQty = value; }
        }

        /// <summary> 
        /// Property for CreatedUser
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser 
        {
            get { return this._createdUser; }
            set { this._createdUser = value; }
        }

        /// <summary> 
        /// Property for UpdatedUser
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return this._updatedUser; }
            set { this._updatedUser = value; }
        }

        /// <summary> 
        /// Property for CreatedDate
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return this._createdDate; }
            set { this._createdDate = value; }
        }

        /// <summary> 
        /// Property for UpdatedDate
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get { return this._updatedDate; }
            set { this._updatedDate = value; }
        }

        /// <summary> 
        /// Property for Version
        /// </summary>
        public virtual byte[] Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary> 
        /// Property for Entity
        /// </summary>
       public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity 
        {
            get { return this._entity; }
            set { this._entity = value; }
        }

        /// <summary> 
        /// Property for Item
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item Item
        {
            get { return this._item; }
            set { this._item = value; }
        }

        /// <summary> 
        /// Property for StorageArea
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea StorageArea
        {
            get { return this._storageArea; }
            set { this._storageArea = value; }
        }

        /// <summary> 
        /// Property for StdItem
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem StdItem
        {
            get { return this._stdItem; }
            set { this._stdItem = value; }
        }
	}
}
