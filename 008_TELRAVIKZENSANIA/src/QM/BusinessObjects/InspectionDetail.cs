using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{	
			
	/// <summary>
	/// Represents a InspectionDetail business object.
	/// </summary>
	[Serializable()]
	public class InspectionDetail : BusinessBase<int>
	{

		#region Members
		private string _taskName;
		private string _taskDesc;
		private DateTime? _startDate = null;
		private DateTime? _endDate = null;
		private string _comments;
		private User _updatedUser;
		private User _createdUser;
		/// <summary>
		/// DateTime.MinValue marks a created or updated date that has not been set yet.
		/// </summary>
		private DateTime _createdDate = DateTime.MinValue;
		private DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		/// <summary>
		/// Starts as an empty list so a new detail can take KPIs at once, though the setter still
		/// accepts null.
		/// </summary>
		private IList<InspectionKPI> _inspectionKPIs = new List<InspectionKPI>();
		private StdTask _stdTask;
		private Inspection _inspection;

		#endregion	
		#region Constructors
		public InspectionDetail() {}
		#endregion
		#region Object level methods

		/// <summary>
		/// The hash is built from the current field values, so it changes whenever a mapped
		/// property changes. An instance must not be changed while it sits in a hash-based set or
		/// dictionary. The users, KPIs, StdTask and Inspection are not part of it.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._taskName);
			sb.Append(this._taskDesc);
			// A null StartDate or EndDate appends nothing, and values are joined with no
			// separator, so different field splits can give the same text.
			sb.Append(this._startDate);
			sb.Append(this._endDate);
			sb.Append(this._comments);
			sb.Append(this._createdDate);
			sb.Append(this._updatedDate);
			// Appending the byte array adds only its type name, so the Version contents never
			// affect the hash.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// This is a mapping to the TaskName column.
		/// </summary>
		public virtual string TaskName 
		{
			get { return _taskName; }
			set { _taskName = value; }
		}

		/// <summary>
		/// This is a mapping to the TaskDesc column.
		/// </summary>
		public virtual string TaskDesc 
		{
			get { return _taskDesc; }
			set { _taskDesc = value; }
		}

		/// <summary>
		/// This is a mapping to the StartDate column.
		/// </summary>
		public virtual DateTime? StartDate 
		{
			get { return _startDate; }
			set { _startDate = value; }
		}

		/// <summary>
		/// This is a mapping to the EndDate column.
		/// </summary>
		public virtual DateTime? EndDate 
		{
			get { return _endDate; }
			set { _endDate = value; }
		}

		/// <summary>
		/// This is a mapping to the Comments column.
		/// </summary>
		public virtual string Comments 
		{
			get { return _comments; }
			set { _comments = value; }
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
		/// Link to table 'InspectionKPIs'.
		/// </summary>
		public virtual IList<InspectionKPI> InspectionKPIs 
		{ 
			get { return _inspectionKPIs; }
			set { _inspectionKPIs = value; }
		}

		/// <summary>
		/// Many to one mapping to table 'StdTask'.
		/// </summary>
		public virtual StdTask StdTask 
		{
			get { return _stdTask; }
			set { _stdTask = value; }
		}

		/// <summary>
		/// Mapps to the linked instance of Inspection.
		/// </summary>
		public virtual Inspection Inspection 
		{
			get { return _inspection; }
			set { _inspection = value; }
		}

		#endregion

	}
}
