using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Order Partner. 
    /// </summary>
    [Serializable]
    public class OrderPartner : BusinessBase<int>
    {
        /// <summary>
        /// These IDs are plain ints, not object references. They start at 0, and nothing here
        /// checks that they match existing rows.
        /// </summary>
        private int _bPID;
        private int _globalPRCode;
        private int _entityID;
        private int _partnerEntityID;
        private int _orderPartnerEntityID;
        private int _partnerType;
        /// <summary>
        /// Comments start null. In the hash, null appends nothing.
        /// </summary>
        private string _comments;
        private User _createdUser;
        private DateTime _createdDate = new DateTime();
        private User _updatedUser;
        private DateTime _updatedDate = new DateTime();
        private byte[] _version;

        /// <summary>
		/// Initializes a new instance of the <see cref="OrderPartner"/> class.
		/// </summary>
        public OrderPartner()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // Users are left out. IDs, type, comments, dates and version all go in, so any set
            // changes the hash.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // BPID 1 with global code 23 appends "123", the same as BPID 12 with code 3.
            sb.Append(_bPID);
            sb.Append(_globalPRCode);
            sb.Append(_entityID);
            sb.Append(_partnerEntityID);
            sb.Append(_orderPartnerEntityID);
            sb.Append(_partnerType);
            sb.Append(_comments);
            // Date text follows the current culture, so the hash can differ between cultures.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // A byte array appends its type name only, so the version bytes do not count.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the bPID.
		/// </summary>
		/// <value>The bPID.</value>
		public virtual int BPID
        {
            get { return _bPID; }
            set { _bPID = value; }
        }
		/// <summary>
		/// Gets or sets the globalPRCode.
		/// </summary>
		/// <value>The globalPRCode.</value>
		public virtual int GlobalPRCode
        {
            get { return _globalPRCode; }
            set { _globalPRCode = value; }
        }
		/// <summary>
		/// Gets or sets the entityID.
		/// </summary>
		/// <value>The entityID.</value>
		public virtual int EntityID
        {
            get { return _entityID; }
            set { _entityID = value; }
        }
		/// <summary>
		/// Gets or sets the partnerEntityID.
		/// </summary>
		/// <value>The partnerEntityID.</value>
		public virtual int PartnerEntityID
        {
            get { return _partnerEntityID; }
            set { _partnerEntityID = value; }
        }
		/// <summary>
		/// Gets or sets the orderpartnerEntityID.
		/// </summary>
		/// <value>The orderpartnerEntityID.</value>
		public virtual int OrderPartnerEntityID
        {
            get { return _orderPartnerEntityID; }
            set { _orderPartnerEntityID = value; }
        }
		/// <summary>
		/// Gets or sets the partnertype.
		/// </summary>
		/// <value>The partnertype.</value>
		public virtual int PartnerType
        {
            get { return _partnerType; }
            set { _partnerType = value; }
        }
		/// <summary>
		/// Gets or sets the comments.
		/// </summary>
		/// <value>The comments.</value>
		public virtual string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
		/// <summary>
		/// Gets or sets the createduser.
		/// </summary>
		/// <value>The createduser.</value>
		public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }
		/// <summary>
		/// Gets or sets the createddate.
		/// </summary>
		/// <value>The createddate.</value>
		public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
		/// <summary>
		/// Gets or sets the updateduser.
		/// </summary>
		/// <value>The updateduser.</value>
		public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }
		/// <summary>
		/// Gets or sets the updateddate.
		/// </summary>
		/// <value>The updateddate.</value>
		public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>The version.</value>
		public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
    }
}
