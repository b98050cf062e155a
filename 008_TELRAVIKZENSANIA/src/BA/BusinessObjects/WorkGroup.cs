/*
 * Holds one work group as a serializable record: code, type, name, description, status, audit
 * dates and users, a version byte array, links to a department and a factory entity, and three
 * child lists of assignments, details and purchase plans. Properties are bare get/set accessors
 * with no validation. GetHashCode uses only the scalar fields. GetLogicIdentityPropertyNames gives
 * the business key as Entity's Id plus WorkGroupCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable()]
    public class WorkGroup : BusinessBase<int>, ILogicIdentity
    {
        #region Constructor
    
        public WorkGroup()
        {
        }
    
        #endregion

        #region Hashcode compute
    
        
        /// <summary>
        /// Joins the type name with code, type, name, description, status, both dates and version,
        /// then hashes the string. The users, Department, Entity and all three lists are left out,
        /// so adding a detail or assignment does not change the hash. Editing any included field
        /// does change it, so an instance should not be altered while it is held in a hash-based
        /// collection.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            
            stringBuilder.Append(this.GetType().FullName);
            stringBuilder.Append(_workGroupCode);
            stringBuilder.Append(_workGroupType);
            stringBuilder.Append(_workGroupName);
            stringBuilder.Append(_workGroupDesc);
            stringBuilder.Append(_status);
            stringBuilder.Append(_createdDate);
            stringBuilder.Append(_updatedDate);
            stringBuilder.Append(_version);
     
            return stringBuilder.ToString().GetHashCode();
        }
        
        #endregion

        #region Private Fields
        /// <summary>
        /// Code and name start as empty strings, not null, so before assignment the hash sees them
        /// as no text.
        /// </summary>
        private string _workGroupCode = string.Empty;
        private int _workGroupType;
        private string _workGroupName = string.Empty;
        private string _workGroupDesc;
        /// <summary>
        /// Status and WorkGroupType are plain ints that stay 0 until assigned; zero adds "0" to the
        /// hash.
        /// </summary>
        private int _status;
        private DateTime _createdDate = default(DateTime);
        private User _createdUser;
        private DateTime _updatedDate = default(DateTime);
        private User _updatedUser;
        private byte[] _version;
        #endregion        
        
        #region Public Properties

        /// <summary>
        /// Returns a new array on each call, naming Entity's Id and then WorkGroupCode as the key
        /// paths.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            return new string[] { "Entity.Id", "WorkGroupCode" };
        }
        
        public virtual string WorkGroupCode
		{
			get { return _workGroupCode; }
			set { _workGroupCode = value; }
		}

        public virtual int WorkGroupType
		{
			get { return _workGroupType; }
			set { _workGroupType = value; }
		}

        public virtual string WorkGroupName
		{
			get { return _workGroupName; }
			set { _workGroupName = value; }
		}

        public virtual string WorkGroupDesc
		{
			get { return _workGroupDesc; }
			set { _workGroupDesc = value; }
		}

        public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
		}

        public virtual DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

        public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}

        public virtual DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

        public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

        public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}

		private TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department _department;
        /// <summary>
        /// 部门
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department Department
		{
			get { return _department; }
			set { _department = value; }
		}

		private Entity _entity;
        /// <summary>
        /// 工厂
        /// </summary>
        public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

        /// <summary>
        /// Each child list starts empty so the getters do not return null. Each setter swaps the
        /// whole list reference rather than merging items.
        /// </summary>
        private IList<WorkGroupAssign> _workGroupAssigns = new List<WorkGroupAssign>();
        public virtual IList<WorkGroupAssign> WorkGroupAssigns
		{
			get { return _workGroupAssigns; }
			set { _workGroupAssigns = value; }
		}

        private IList<WorkGroupDetail> _workGroupDetails = new List<WorkGroupDetail>();
        public virtual IList<WorkGroupDetail> WorkGroupDetails
		{
			get { return _workGroupDetails; }
			set { _workGroupDetails = value; }
		}

        /// <summary>
        /// Holds PurchasePlan objects from the PU namespace. Like the other lists, it plays no part
        /// in the hash.
        /// </summary>
        private IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PurchasePlan> _purchasePlans = new List<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PurchasePlan>();
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PurchasePlan> PurchasePlans
		{
			get { return _purchasePlans; }
			set { _purchasePlans = value; }
		}
        #endregion
    }	
}
