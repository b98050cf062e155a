using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    ///	ControlCenter Business Object
    /// </summary>
    [Serializable]
    public class ControlCenter : BusinessBase<Int32>
    {
        #region Constructor
        /// <summary>
        /// ControlCenter Constructor
        /// </summary>
        public ControlCenter()
        {
        }
        #endregion
        
        #region System methods
        /// <summary>
        /// Hashes the type name with the created and updated dates only; the users, set of book and
        /// child lists are left out. Setting either date changes the hash, so do not update a
        /// ControlCenter while it is a key in a hashed collection.
        /// </summary>
        public override int GetHashCode() 
        {
            var builder = new StringBuilder();
            builder.Append(this.GetType().FullName);
            // Dates are formatted in the current culture without milliseconds, so stamps within
            // the same second hash alike.
            builder.Append(this._createdDate);
            builder.Append(this._updatedDate);
           return builder.ToString().GetHashCode();
        }
        
        #endregion	
        #region Public Properties

        /// <summary> 
        /// This property is value of the  User Object.
        /// </summary>
        public virtual User UpdatedUser
        {
            get{ return _updatedUser; }
            set{ _updatedUser=value; }
        }
        /// <summary> 
        /// This property is value of the  User Object.
        /// </summary>
        public virtual User CreatedUser
        {
            get{ return _createdUser; }
            set{ _createdUser=value; }

        }
        /// <summary>
        /// CreatedDate 
        /// </summary> 
        public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }

        }
        /// <summary>
        /// UpdatedDate 
        /// </summary> 
        public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }

        }
        /// <summary> 
        /// This property is value of the  SetOfBook Object.
        /// </summary>
        public virtual SetOfBook SOBSetOfBook
        {
            get{ return _sOBSetOfBook; }
            set{ _sOBSetOfBook=value; }

        }
        /// <summary>
        /// This property is value of the  CostCenterGroupList Object.
        /// </summary>
        public virtual IList<CostCenterGroup> FiCostcentergroups
        {
            get{return _fiCostcentergroups; }
            set{ _fiCostcentergroups=value; }

        }
        /// <summary>
        /// This property is value of the  CostCenterList Object.
        /// </summary>
        public virtual IList<CostCenter> FiCostcenters
        {
            get{return _fiCostcenters; }
            set{ _fiCostcenters=value; }

        }
        /// <summary>
        /// This property is value of the  LegalEntityList Object.
        /// </summary>
        public virtual IList<LegalEntity> FiLegalentities
        {
            get{return _fiLegalentities; }
            set{ _fiLegalentities=value; }

        }
        #endregion        
        #region data items
        private User _updatedUser;
        private User _createdUser;
        /// <summary>
        /// Both dates default to DateTime.MinValue rather than null. Until they are assigned, every
        /// new instance has the same hash.
        /// </summary>
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private SetOfBook _sOBSetOfBook;
        /// <summary>
        /// The child lists start empty, but the setters accept any list, including null.
        /// </summary>
        private IList<CostCenterGroup> _fiCostcentergroups = new List<CostCenterGroup>();
        private IList<CostCenter> _fiCostcenters = new List<CostCenter>();
        private IList<LegalEntity> _fiLegalentities = new List<LegalEntity>();

        #endregion
    }
}
