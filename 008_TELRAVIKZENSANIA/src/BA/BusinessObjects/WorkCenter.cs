/*
 * Holds one work center's data as a serializable record: descriptive and capacity fields, audit
 * dates and users, a version byte array, links to a factory entity, a group entity and a
 * department, and its list of work groups. Every property is a bare get/set over a backing field
 * with no checks, so values are kept exactly as assigned, null included. GetHashCode is built from
 * the scalar fields alone. GetLogicIdentityPropertyNames names the property paths that serve as
 * the record's business key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable()]
    public class WorkCenter : BusinessBase<int>, ILogicIdentity
    {
        #region Constructor
    
        public WorkCenter()
        {
        }
    
        #endregion

        #region Hashcode compute
    
        
        /// <summary>
        /// Appends the full type name and then the text of each scalar field, and hashes the joined
        /// string; a null field appends nothing. The audit users, Entity, BGEntity, DeptDepartment
        /// and BaWorkgroups are not included, so two instances that differ only in those links hash
        /// alike. Every input is settable, so the hash changes when any of these fields changes; an
        /// instance should not be edited while it is stored in a hash-based set or used as a
        /// dictionary key.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            
            // With the full type name first, another type whose fields give the same text still
            // produces a different string.
            stringBuilder.Append(this.GetType().FullName);
            stringBuilder.Append(_workCenterCode);
            stringBuilder.Append(_workCenterName);
            stringBuilder.Append(_workCenterDesc);
            stringBuilder.Append(_headCounts);
            stringBuilder.Append(_machines);
            stringBuilder.Append(_capacityType);
            stringBuilder.Append(_utilizationRate);
            stringBuilder.Append(_levelCode);
            stringBuilder.Append(_createdDate);
            stringBuilder.Append(_updatedDate);
            stringBuilder.Append(_version);
     
            return stringBuilder.ToString().GetHashCode();
        }
        
        #endregion

        #region Private Fields
        /// <summary>
        /// The code starts as an empty string, while name, description and level code start as
        /// null; in the hash, both cases add no text.
        /// </summary>
        private string _workCenterCode = string.Empty;
        private string _workCenterName;
        private string _workCenterDesc;
        /// <summary>
        /// Null means no head count has been set and adds nothing to the hash, while zero adds "0",
        /// so the two hash differently.
        /// </summary>
        private Nullable<int> _headCounts = null;
        private Nullable<int> _machines = null;
        private int _capacityType;
        private decimal _utilizationRate;
        private string _levelCode;
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, which the record keeps until a date is assigned.
        /// </summary>
        private DateTime _createdDate = default(DateTime);
        private User _createdUser;
        private DateTime _updatedDate = default(DateTime);
        private User _updatedUser;
        /// <summary>
        /// The property hands this array out and takes it in by reference, so a caller that changes
        /// its elements changes this object's state.
        /// </summary>
        private byte[] _version;
        #endregion        
        
        #region Public Properties

        /// <summary>
        /// Builds a new array on every call, listing the key paths in order: Entity's Id, then
        /// WorkCenterCode. Callers may change the returned array without affecting later calls.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            return new string[] { "Entity.Id", "WorkCenterCode" };
        }
        
        public virtual string WorkCenterCode
		{
			get { return _workCenterCode; }
			set { _workCenterCode = value; }
		}

        public virtual string WorkCenterName
		{
			get { return _workCenterName; }
			set { _workCenterName = value; }
		}

        public virtual string WorkCenterDesc
		{
			get { return _workCenterDesc; }
			set { _workCenterDesc = value; }
		}

        public virtual Nullable<int> HeadCounts
		{
			get { return _headCounts; }
			set { _headCounts = value; }
		}

        public virtual Nullable<int> Machines
		{
			get { return _machines; }
			set { _machines = value; }
		}

        public virtual int CapacityType
		{
			get { return _capacityType; }
			set { _capacityType = value; }
		}

        public virtual decimal UtilizationRate
		{
			get { return _utilizationRate; }
			set { _utilizationRate = value; }
		}

        public virtual string LevelCode
		{
			get { return _levelCode; }
			set { _levelCode = value; }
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

		private Entity _entity;
        /// <summary>
        /// 工厂
        /// </summary>
        public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		private Entity _bGEntity;
        /// <summary>
        /// 集团对象
        /// </summary>
        public virtual Entity BGEntity
		{
			get { return _bGEntity; }
			set { _bGEntity = value; }
		}

		private TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department _deptDepartment;
        /// <summary>
        /// 部门
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department DeptDepartment
		{
			get { return _deptDepartment; }
			set { _deptDepartment = value; }
		}

        /// <summary>
        /// Starts as an empty list, so the getter returns null only after a caller assigns null;
        /// the setter replaces the list reference and copies no items.
        /// </summary>
        private IList<WorkGroup> _baWorkgroups = new List<WorkGroup>();
        public virtual IList<WorkGroup> BaWorkgroups
		{
			get { return _baWorkgroups; }
			set { _baWorkgroups = value; }
		}
        #endregion
    }	
}
