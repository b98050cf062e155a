/*
 * Holds a policy record keyed logically by its owning entity. It has seven string settings such as
 * OnHand, PO and SO, an integer quantity level, audit users and dates, and a version value. The
 * virtual properties pass values straight to their fields, and GetHashCode hashes a string built
 * from the scalar fields. GetLogicIdentityPropertyNames names Entity.Id alone as the business key.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// ATPPolicy object mapped by NHibernate.
    /// </summary>
    [Serializable]
    public class ATPPolicy : TELRAVIK.Framework.DataAccess.BusinessBase<Int32>, TELRAVIK.Framework.DataAccess.ILogicIdentity
    {
        #region Member Variables
        
        /// <summary>
        /// The seven setting fields start as empty strings, not null, so a new policy reads "" from
        /// each until a value is assigned.
        /// </summary>
        private string _onHand = string.Empty;
        private int _quantityLevel;
        private string _po = string.Empty;
        private string _intransit = string.Empty;
        private string _wIP = string.Empty;
        private string _so = string.Empty;
        private string _transferOut = string.Empty;
        private string _adjustment = string.Empty;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        private Entity _entity;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ATPPolicy"/> class.
        /// </summary>
        public ATPPolicy() { }
        #endregion

        #region GetHashCode Override

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> for more information.
        /// </summary>
        public override int GetHashCode()
        {
          // Settings are appended back to back with no separator: PO "AB" with Intransit "" and PO
          // "A" with Intransit "B" both add "AB", giving the same hash.
          StringBuilder uniqValues = new StringBuilder();
          uniqValues.Append(this.GetType().FullName);
          uniqValues.Append(_onHand);
          uniqValues.Append(_quantityLevel);
          uniqValues.Append(_po);
          uniqValues.Append(_intransit);
          uniqValues.Append(_wIP);
          uniqValues.Append(_so);
          uniqValues.Append(_transferOut);
          uniqValues.Append(_adjustment);
          uniqValues.Append(_createdDate);
          uniqValues.Append(_updatedDate);
          // StringBuilder.Append on a byte array adds its type name, not its bytes, so Version
          // counts only by being null or not.
          uniqValues.Append(_version);

          // Each field read above has a public setter, so the hash moves when one is set. A policy
          // must not be changed while stored in a hash-based set or dictionary.
          return uniqValues.ToString().GetHashCode();
        }

        #endregion

        #region Public Properties

        public virtual string OnHand
        {
            get { return _onHand; }
            set { _onHand = value; }
        }

        public virtual int QuantityLevel
        {
            get { return _quantityLevel; }
            set { _quantityLevel = value; }
        }

        public virtual string PO
        {
            get { return _po; }
            set { _po = value; }
        }

        public virtual string Intransit
        {
            get { return _intransit; }
            set { _intransit = value; }
        }

        public virtual string WIP
        {
            get { return _wIP; }
            set { _wIP = value; }
        }

        public virtual string SO
        {
            get { return _so; }
            set { _so = value; }
        }

        public virtual string TransferOut
        {
            get { return _transferOut; }
            set { _transferOut = value; }
        }

        public virtual string Adjustment
        {
            get { return _adjustment; }
            set { _adjustment = value; }
        }

        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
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

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        #endregion

        //interface implementation
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            // The key is the single path "Entity.Id", so two policies under the same entity share
            // one logical identity whatever their settings.
            return new string[]{"Entity.Id"};
        }

    }
}
