/*
 * Holds one member row of a cost center group: two integers, a detail type and a detail id, plus a
 * many-to-one link back to the owning CostCenterGroup. The hash uses the type name and the two
 * integers only, so the group link never affects it. CostCenterGroupDetailManager finds details by
 * the Id of the group this link points at.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    /// CostCenterGroupDetail object for NHibernate mapped table 'FI_CostCenterGroupDetail'.
    /// </summary>
    [Serializable]
    public class CostCenterGroupDetail : BusinessBase<int>
    {
        #region Private Members

        private int _cCGroupDetailType;

        /// <summary>
        /// A plain int column, separate from the Id the managers filter on; no object is loaded
        /// from it.
        /// </summary>
        private int _cCGroupDetailID;

        private CostCenterGroup _costCenterGroupCostCenterGroup;
 
        #endregion

        #region Constructor

        public CostCenterGroupDetail()
        {
            // Default constructor for CostCenterGroupDetail
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get hashcode for CostCenterGroupDetail Object
        /// </summary>
        /// <returns>hashcode for CostCenterGroupDetail Object</returns>
        public override int GetHashCode()
        {
            // With no separators, type 1 with id 23 gives the same string as type 12 with id 3, so
            // those two details share a hash.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_cCGroupDetailType);
            sb.Append(_cCGroupDetailID);



             return sb.ToString().GetHashCode(); 
        }
        #endregion
			
        #region Public Properties
			
		
        public virtual int CCGroupDetailType
        {
            get{ return _cCGroupDetailType; }
            set{ _cCGroupDetailType = value; }
        }
		
        public virtual int CCGroupDetailID
        {
            get{ return _cCGroupDetailID; }
            set{ _cCGroupDetailID = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual CostCenterGroup CostCenterGroup
        {
            // Setting this link does not add the detail to the group's FiCostcentergroupdetails
            // list.
            get{ return _costCenterGroupCostCenterGroup; }
            set{ _costCenterGroupCostCenterGroup = value; }
        }
		 
        #endregion

    }
}
