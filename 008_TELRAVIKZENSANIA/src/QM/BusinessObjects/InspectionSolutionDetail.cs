using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{	
	/// <summary>
	/// Represents a InspectionSolutionDetail business object.
	/// </summary>
	[Serializable()]
	public class InspectionSolutionDetail : BusinessBase<int>
	{

		#region Members
		/// <summary>
		/// The parent solution and the task are held as ids, not references.
		/// </summary>
		private int _inspectionSolutionID;
		private int _stdTaskID;
		private int _sortNo;

		#endregion	
		#region Constructors
		public InspectionSolutionDetail() {}
		#endregion
		#region Object level methods

		/// <summary>
		/// The three ids are joined without separators: solution 1 with task 23 and solution 12
		/// with task 3 give the same text when SortNo matches.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._inspectionSolutionID);
			sb.Append(this._stdTaskID);
			sb.Append(this._sortNo);
			return sb.ToString().GetHashCode();
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// This is a mapping to the InspectionSolutionID column.
		/// </summary>
		public virtual int InspectionSolutionID 
		{
			get { return _inspectionSolutionID; }
			set { _inspectionSolutionID = value; }
		}

		/// <summary>
		/// This is a mapping to the StdTaskID column.
		/// </summary>
		public virtual int StdTaskID 
		{
			get { return _stdTaskID; }
			set { _stdTaskID = value; }
		}

		/// <summary>
		/// This is a mapping to the SortNo column.
		/// </summary>
		public virtual int SortNo 
		{
			get { return _sortNo; }
			set { _sortNo = value; }
		}

		#endregion

	}
}
