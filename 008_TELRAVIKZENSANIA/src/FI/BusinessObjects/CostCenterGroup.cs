/*
 * Holds one cost center group as a serializable persistent object with a code, name, integer type,
 * description, status, a many-to-one ControlCenter and a list of CostCenterGroupDetail children.
 * Properties are unchecked virtual get/set pairs. GetHashCode combines only the scalar fields into
 * one string, so neither the ControlCenter nor the detail list affects it. CostCenterGroupManager
 * looks groups up through the ControlCenter property, and each CostCenterGroupDetail carries its
 * own reference back to a group.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    /// CostCenterGroup object for NHibernate mapped table 'FI_CostCenterGroup'.
    /// </summary>
    [Serializable]
    public class CostCenterGroup : BusinessBase<int>
    {
        #region Private Members

        private string _costCenterGroupCode = string.Empty;

        private string _costCenterGroupName = string.Empty;

        private int _costCenterGroupType;

        /// <summary>
        /// Unlike code and name, the description has no initializer, so it is null on a new group
        /// and adds nothing to the hash string until set.
        /// </summary>
        private string _costCenterGroupDesc;

        private int _status;

        private ControlCenter _controlCenterControlCenter;

 
        #endregion

        /// <summary>
        /// Starts as an empty list so a new group can take details without a null check.
        /// </summary>
        private IList<CostCenterGroupDetail> _fiCostcentergroupdetails = new List<CostCenterGroupDetail>();

        #region Constructor

        public CostCenterGroup()
        {
            // Default constructor for CostCenterGroup
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get hashcode for CostCenterGroup Object
        /// </summary>
        /// <returns>hashcode for CostCenterGroup Object</returns>
        public override int GetHashCode()
        {
            // Type name, code, name, type number, description and status are joined without
            // separators and the string's hash is returned; adding or removing details leaves the
            // hash unchanged.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_costCenterGroupCode);
            sb.Append(_costCenterGroupName);
            sb.Append(_costCenterGroupType);
            sb.Append(_costCenterGroupDesc);
            sb.Append(_status);



             return sb.ToString().GetHashCode(); 
        }
        #endregion
			
        #region Public Properties
			
		
        public virtual string CostCenterGroupCode
        {
            get{ return _costCenterGroupCode; }
            set{ _costCenterGroupCode = value; }
        }
		
        public virtual string CostCenterGroupName
        {
            get{ return _costCenterGroupName; }
            set{ _costCenterGroupName = value; }
        }
		
        public virtual int CostCenterGroupType
        {
            get{ return _costCenterGroupType; }
            set{ _costCenterGroupType = value; }
        }
		
        public virtual string CostCenterGroupDesc
        {
            get{ return _costCenterGroupDesc; }
            set{ _costCenterGroupDesc = value; }
        }
		
        public virtual int Status
        {
            get{ return _status; }
            set{ _status = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual ControlCenter ControlCenter
        {
            get{ return _controlCenterControlCenter; }
            set{ _controlCenterControlCenter = value; }
        }

        /// <summary>
        /// Returns the held list itself, not a copy, so Add or Remove through it changes this
        /// group's collection; the setter swaps in another list object. Adding a detail here does
        /// not set that detail's CostCenterGroup property, which is a separate field on the other
        /// side.
        /// </summary>
        public virtual IList<CostCenterGroupDetail> FiCostcentergroupdetails
        {
            get{ return _fiCostcentergroupdetails; }
            set{ _fiCostcentergroupdetails = value; }
        }
		 
        #endregion

    }
}
