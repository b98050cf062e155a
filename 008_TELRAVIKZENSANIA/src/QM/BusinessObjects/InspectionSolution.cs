using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{	
			
	/// <summary>
	/// Represents a InspectionSolution business object.
	/// </summary>
	[Serializable()]
	public class InspectionSolution : BusinessBase<int>
	{

		#region Members
		/// <summary>
		/// Code and name default to empty strings while the description defaults to null. Neither
		/// adds any text to the hash, so a new instance hashes the same either way.
		/// </summary>
		private string _inspectionSolutionCode=string.Empty;
		private string _inspectionSolutionName=string.Empty;
		private string _inspectionSolutionDesc;
		/// <summary>
		/// DeptID and Status are bare ints, and no range is checked here.
		/// </summary>
		private int _deptID;
		private int _status;
		private User _updatedUser;
		private User _createdUser;
		private DateTime _createdDate = DateTime.MinValue;
		private DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		private Entity _bGEntity;
		/// <summary>
		/// The four child collections start empty so they are never null on a new instance, though
		/// their setters accept null.
		/// </summary>
		private IList<Inspection> _inspections = new List<Inspection>();
		private IList<InspectionGroupAssign> _inspectionGroupAssigns = new List<InspectionGroupAssign>();
		private IList<InspectionSolutionDetail> _inspectionSolutionDetails = new List<InspectionSolutionDetail>();
		private IList<InspectionSolutionKPI> _inspectionSolutionKPIs = new List<InspectionSolutionKPI>();

		#endregion	
		#region Constructors
		public InspectionSolution() {}
		#endregion
		#region Object level methods

		/// <summary>
		/// The hash leaves out BGEntity, the users and all child collections. It changes whenever
		/// any included property is set.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._inspectionSolutionCode);
			sb.Append(this._inspectionSolutionName);
			sb.Append(this._inspectionSolutionDesc);
			sb.Append(this._deptID);
			sb.Append(this._status);
			sb.Append(this._createdDate);
			sb.Append(this._updatedDate);
			// Only the array's type name is appended, not the version bytes.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// This is a mapping to the InspectionSolutionCode column.
		/// </summary>
		public virtual string InspectionSolutionCode 
		{
			get { return _inspectionSolutionCode; }
			set { _inspectionSolutionCode = value; }
		}

		/// <summary>
		/// This is a mapping to the InspectionSolutionName column.
		/// </summary>
		public virtual string InspectionSolutionName 
		{
			get { return _inspectionSolutionName; }
			set { _inspectionSolutionName = value; }
		}

		/// <summary>
		/// This is a mapping to the InspectionSolutionDesc column.
		/// </summary>
		public virtual string InspectionSolutionDesc 
		{
			get { return _inspectionSolutionDesc; }
			set { _inspectionSolutionDesc = value; }
		}

		/// <summary>
		/// This is a mapping to the DeptID column.
		/// </summary>
		public virtual int DeptID 
		{
			get { return _deptID; }
			set { _deptID = value; }
		}

		/// <summary>
		/// This is a mapping to the Status column.
		/// </summary>
		public virtual int Status 
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// This is a mapping to the UpdatedUserID column.
		/// </summary>
		public virtual User UpdatedUser 
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

		/// <summary>
		/// This is a mapping to the CreatedUserID column.
		/// </summary>
		public virtual User CreatedUser 
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}

		/// <summary>
		/// This is a mapping to the CreatedDate column.
		/// </summary>
		public virtual DateTime CreatedDate 
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		/// <summary>
		/// This is a mapping to the UpdatedDate column.
		/// </summary>
		public virtual DateTime UpdatedDate 
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

		/// <summary>
		/// This is a mapping to the Version column.
		/// </summary>
		public virtual byte[] Version 
		{
			get { return _version; }
			set { _version = value; }
		}

		/// <summary>
		/// Many to one mapping to table 'Entity'.
		/// </summary>
		public virtual Entity BGEntity 
		{
			get { return _bGEntity; }
			set { _bGEntity = value; }
		}

		/// <summary>
		/// Link to table 'Inspections'.
		/// </summary>
		public virtual IList<Inspection> Inspections 
		{ 
			get { return _inspections; }
			set { _inspections = value; }
		}

		/// <summary>
		/// Link to table 'InspectionGroupAssigns'.
		/// </summary>
		public virtual IList<InspectionGroupAssign> InspectionGroupAssigns 
		{ 
			get { return _inspectionGroupAssigns; }
			set { _inspectionGroupAssigns = value; }
		}

		/// <summary>
		/// Link to table 'InspectionSolutionDetails'.
		/// </summary>
		public virtual IList<InspectionSolutionDetail> InspectionSolutionDetails 
		{ 
			get { return _inspectionSolutionDetails; }
			set { _inspectionSolutionDetails = value; }
		}

		/// <summary>
		/// Link to table 'InspectionSolutionKPIs'.
		/// </summary>
		public virtual IList<InspectionSolutionKPI> InspectionSolutionKPIs 
		{ 
			get { return _inspectionSolutionKPIs; }
			set { _inspectionSolutionKPIs = value; }
		}

		#endregion

	}
}
