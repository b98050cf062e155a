using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// Summary description for InvJournal.
    /// </summary>
	
	[System.Serializable()]
	public class InvJournal : TELRAVIK.Framework.DataAccess.BusinessBase<int>
    {	
		/// <summary>
		/// Ties an in or out quantity to a document by type code, code, id and detail id.
		/// InvSummary points to the summary row it belongs to.
		/// </summary>
		private string _lotNo;
		private string _locationCode;
		/// <summary>
		/// Document and post dates may be null, while the audit dates start at DateTime.MinValue. A
		/// null date adds nothing to the hash.
		/// </summary>
		private DateTime? _documentDate = null;
		private DateTime? _postDate = null;
		private int _docTypeCode;
		private string _documentCode = string.Empty;
		private int _documentID;
		private int _documentDetailID;
		private int _mMTypeCode;
		private string _comments;
		private decimal _inQty;
		private decimal _outQty;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _entity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem _stdItem;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea _storageArea;
        /// <summary>
        /// One side of the link with InvSummary.ImInvjournalmember. Setting this does not add the
        /// journal to that list, and adding to the list does not set this.
        /// </summary>
        private InvSummary _invSummary;

		/// <summary> 
		/// Constructor
		/// </summary>
		public InvJournal()
		{}
		
		/// <summary> 
		/// Overrides method in order to calculate unique hashcode identifier for each entity
		/// </summary>
		/// <returns>Returns hashcode based on the values of the properties specified in the strBuild</returns>
		public override int GetHashCode()
		{
			// Only scalar fields go into the hash. Entity, item, std item, storage area, users and
			// the summary are left out.
			StringBuilder strBuild = new StringBuilder();
            strBuild.Append(this.GetType().FullName);
            strBuild.Append(this._lotNo);
            strBuild.Append(this._locationCode);
            strBuild.Append(this._documentDate);
            strBuild.Append(this._postDate);
            strBuild.Append(this._docTypeCode);
            strBuild.Append(this._documentCode);
            // Ids are joined with no separator. Document id 1 with detail id 23 and document id 12
            // with detail id 3 both give "123".
            strBuild.Append(this._documentID);
            strBuild.Append(this._documentDetailID);
            strBuild.Append(this._mMTypeCode);
            strBuild.Append(this._comments);
            // Decimal text keeps its scale and follows the current culture, so 2m and 2.00m hash
            // differently.
            strBuild.Append(this._inQty);
            strBuild.Append(this._outQty);
            strBuild.Append(this._createdDate);
            strBuild.Append(this._updatedDate);
            // Only the array's type name is added, so version bytes never change the hash. Null
            // adds nothing.
            strBuild.Append(this._version);
			// Any setter changes this value, and it is not guaranteed stable across processes.
			// Edited instances are lost from hash-based collections.
			return strBuild.ToString().GetHashCode();;
		}

        /// <summary> 
        /// Property for LotNo
        /// </summary>
        public virtual string LotNo
        {
            get { return this._lotNo; }
            set { this._lotNo = value; }
        }

        /// <summary> 
        /// Property for LocationCode
        /// </summary>
        public virtual string LocationCode
        {
            get { return this._locationCode; }
            set { this._locationCode = value; }
        }

        /// <summary> 
        /// Property for DocumentDate
        /// </summary>
        public virtual DateTime? DocumentDate
        {
            get { return this._documentDate; }
            set { this._documentDate = value; }
        }

        /// <summary> 
        /// Property for PostDate
        /// </summary>
        public virtual DateTime? PostDate
        {
            get { return this._postDate; }
            set { this._postDate = value; }
        }

        /// <summary> 
        /// Property for DocTypeCode
        /// </summary>
        public virtual int DocTypeCode
        {
            get { return this._docTypeCode; }
            set { this._docTypeCode = value; }
        }

        /// <summary> 
        /// Property for DocumentCode
        /// </summary>
        public virtual string DocumentCode
        {
            get { return this._documentCode; }
            set { this._documentCode = value; }
        }

        /// <summary> 
        /// Property for DocumentID
        /// </summary>
        public virtual int DocumentID
        {
            get { return this._documentID; }
            set { this._documentID = value; }
        }

        /// <summary> 
        /// Property for DocumentDetailID
        /// </summary>
        public virtual int DocumentDetailID
        {
            get { return this._documentDetailID; }
            set { this._documentDetailID = value; }
        }

        /// <summary> 
        /// Property for MMTypeCode
        /// </summary>
        public virtual int MMTypeCode
        {
            get { return this._mMTypeCode; }
            set { this._mMTypeCode = value; }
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
        /// Property for StdItem
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem StdItem
        {
            get { return this._stdItem; }
            set { this._stdItem = value; }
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
        /// Property for InvSummary
        /// </summary>
        public virtual InvSummary InvSummary
        {
            get { return this._invSummary; }
            set { this._invSummary = value; }
        }
	}
}
