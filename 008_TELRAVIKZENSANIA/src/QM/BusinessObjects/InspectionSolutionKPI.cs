using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{	
	/// <summary>
	/// Represents a InspectionSolutionKPI business object.
	/// </summary>
	[Serializable()]
	public class InspectionSolutionKPI : BusinessBase<int>, ILogicIdentity
	{

		#region Members
		private int _inspectionSolutionDetailID;
		private int _inspectionSolutionID;
		private int _sortNo;
		private int _kPIID;
		private string _targetValue;

		/// <summary>
		/// These names must match the property names exactly, so renaming a property without
		/// updating this list breaks the logic identity. SortNo and TargetValue are not part of it,
		/// matching the three-key lookup in InspectionSolutionKPIManager.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[] {"InspectionSolutionID", "InspectionSolutionDetailID", "KPIID"};
		}
		#endregion	
		#region Constructors
		public InspectionSolutionKPI() {}
		#endregion
		#region Object level methods

		/// <summary>
		/// Unlike the logic identity, the hash also covers SortNo and TargetValue.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._inspectionSolutionDetailID);
			sb.Append(this._inspectionSolutionID);
			sb.Append(this._sortNo);
			sb.Append(this._kPIID);
			sb.Append(this._targetValue);
			return sb.ToString().GetHashCode();
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// This is a mapping to the InspectionSolutionDetailID column.
		/// </summary>
		public virtual int InspectionSolutionDetailID 
		{
			get { return _inspectionSolutionDetailID; }
			set { _inspectionSolutionDetailID = value; }
		}

		/// <summary>
		/// This is a mapping to the InspectionSolutionID column.
		/// </summary>
		public virtual int InspectionSolutionID 
		{
			get { return _inspectionSolutionID; }
			set { _inspectionSolutionID = value; }
		}

		/// <summary>
		/// This is a mapping to the SortNo column.
		/// </summary>
		public virtual int SortNo 
		{
			get { return _sortNo; }
			set { _sortNo = value; }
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
		/// This is a mapping to the TargetValue column.
		/// </summary>
		public virtual string TargetValue 
		{
			get { return _targetValue; }
			set { _targetValue = value; }
		}

		#endregion

	}
}
