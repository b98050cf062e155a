using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{	
	/// <summary>
	/// Represents a InspectionKPI business object.
	/// </summary>
	[Serializable()]
	public class InspectionKPI : BusinessBase<int>
	{

		#region Members
		/// <summary>
		/// StdTaskID and KPIID are plain ids rather than references like Inspection and
		/// InspectionDetail, so nothing here loads the task or KPI.
		/// </summary>
		private int _stdTaskID;
		private int _kPIID;
		private string _kPIName;
		/// <summary>
		/// Target and actual values are kept as strings, and this class makes no numeric comparison
		/// between them.
		/// </summary>
		private string _targetValue;
		private string _actualValue;
		private string _comments;
		private User _updatedUser;
		private User _createdUser;
		private DateTime _createdDate = DateTime.MinValue;
		private DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		private Inspection _inspection;
		private InspectionDetail _inspectionDetail;

		#endregion	
		#region Constructors
		public InspectionKPI() {}
		#endregion
		#region Object level methods

		/// <summary>
		/// The hash is rebuilt from fields that can change, so it changes with any property. Values
		/// are joined with no separators: StdTaskID 1 with KPIID 23 and StdTaskID 12 with KPIID 3
		/// both give "123".
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._stdTaskID);
			sb.Append(this._kPIID);
			sb.Append(this._kPIName);
			sb.Append(this._targetValue);
			sb.Append(this._actualValue);
			sb.Append(this._comments);
			sb.Append(this._createdDate);
			sb.Append(this._updatedDate);
			// Only the array's type name is appended, so Version bytes do not change the hash.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// This is a mapping to the StdTaskID column.
		/// </summary>
		public virtual int StdTaskID 
		{
			get { return _stdTaskID; }
			set { _stdTaskID = value; }
		}

		/// <summary>
		/// This is a mapping to the KPIID column.
		/// </summary>
		public virtual int KPIID 
		{
			get { return _kPIID; }
			set { _kPIID = value; }
		}

		/// <summary>
		/// This is a mapping to the KPIName column.
		/// </summary>
		public virtual string KPIName 
		{
			get { return _kPIName; }
			set { _kPIName = value; }
		}

		/// <summary>
		/// This is a mapping to the TargetValue column.
		/// </summary>
		public virtual string TargetValue 
		{
			get { return _targetValue; }
			set { _targetValue = value; }
		}

		/// <summary>
		/// This is a mapping to the ActualValue column.
		/// </summary>
		public virtual string ActualValue 
		{
			get { return _actualValue; }
			set { _actualValue = value; }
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
		/// Mapps to the linked instance of Inspection.
		/// </summary>
		public virtual Inspection Inspection 
		{
			get { return _inspection; }
			set { _inspection = value; }
		}

		/// <summary>
		/// Mapps to the linked instance of InspectionDetail.
		/// </summary>
		public virtual InspectionDetail InspectionDetail 
		{
			get { return _inspectionDetail; }
			set { _inspectionDetail = value; }
		}

		#endregion

	}
}
