/*
 * Holds one legal entity row as a serializable persistent object: an optional control center id,
 * creating and updating users with their dates, a byte-array version, a many-to-one SetOfBook and
 * a list of TaxCategory items. Properties are unchecked virtual get/set pairs. GetHashCode uses
 * the control center id, the two dates and the version; the users, the SetOfBook and the tax
 * category list take no part. LegalEntityManager finds entities through the SetOfBook property,
 * SetOfBook keeps a LegalEntities list on its side, and CostCenter links to a LegalEntity.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    /// LegalEntity object for NHibernate mapped table 'FI_LegalEntity'.
    /// </summary>
    [Serializable]
    public class LegalEntity : BusinessBase<int>
    {
        #region Private Members

        /// <summary>
        /// Nullable, so a missing control center is null rather than 0; it is a bare id, not a
        /// loaded ControlCenter object.
        /// </summary>
        private int? _controlCenterID = null;  // default value

        private User _createdUser;

        private DateTime _createdDate = default(DateTime);

        private User _updatedUser;

        private DateTime _updatedDate = default(DateTime);

        /// <summary>
        /// The getter hands out this same array, so changing its elements changes this object's
        /// value.
        /// </summary>
        private byte[] _version;

        private SetOfBook _setOfBook;

 
        #endregion

        private IList<TaxCategory> _taxCategories = new List<TaxCategory>();

        #region Constructor

        public LegalEntity()
        {
            // Default constructor for LegalEntity
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get hashcode for LegalEntity Object
        /// </summary>
        /// <returns>hashcode for LegalEntity Object</returns>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // A null id appends nothing, so the string then runs straight from the type name into
            // the created date.
            sb.Append(_controlCenterID);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);



             return sb.ToString().GetHashCode(); 
        }
        #endregion
			
        #region Public Properties

        public virtual int? ControlCenterID
        {
            get{ return _controlCenterID; }
            set{ _controlCenterID = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual User CreatedUser
        {
            get{ return _createdUser; }
            set{ _createdUser = value; }
        }
		
        public virtual DateTime CreatedDate
        {
            get{ return _createdDate; }
            set{ _createdDate = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual User UpdatedUser
        {
            get{ return _updatedUser; }
            set{ _updatedUser = value; }
        }
		
        public virtual DateTime UpdatedDate
        {
            get{ return _updatedDate; }
            set{ _updatedDate = value; }
        }

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual SetOfBook SetOfBook
        {
            // Setting this link does not add the entity to the SetOfBook's LegalEntities list;
            // each side is assigned on its own.
            get{ return _setOfBook; }
            set{ _setOfBook = value; }
        }

        /// <summary>
        /// Returns the held list, not a copy; it starts empty so a new entity has no tax categories
        /// rather than a null list.
        /// </summary>
        public virtual IList<TaxCategory> TaxCategories
        {
            get{ return _taxCategories; }
            set{ _taxCategories = value; }
        }
		 
        #endregion

    }
}
