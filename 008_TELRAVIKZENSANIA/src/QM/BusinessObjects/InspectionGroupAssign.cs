using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{	
	/// <summary>
	/// Represents a InspectionGroupAssign business object.
	/// </summary>
	[Serializable()]
	public class InspectionGroupAssign : BusinessBase<int>
	{

		#region Members
		private int _inspectionGroupCode;
		private string _comments;
		private byte[] _version;
		private InspectionSolution _inspectionSolution;

		#endregion	
		#region Constructors
		public InspectionGroupAssign() {}
		#endregion
		#region Object level methods

		/// <summary>
		/// The hash covers only the group code, comments and version, not the linked
		/// InspectionSolution. Two assignments to different solutions with the same code and
		/// comments therefore hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._inspectionGroupCode);
			sb.Append(this._comments);
			// Only the array's type name is appended, not its bytes.
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// This is a mapping to the InspectionGroupCode column.
		/// </summary>
		public virtual int InspectionGroupCode 
		{
			get { return _inspectionGroupCode; }
			set { _inspectionGroupCode = value; }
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
		/// This is a mapping to the Version column.
		/// </summary>
		public virtual byte[] Version 
		{
			get { return _version; }
			set { _version = value; }
		}

		/// <summary>
		/// Mapps to the linked instance of InspectionSolution.
		/// </summary>
		public virtual InspectionSolution InspectionSolution 
		{
			get { return _inspectionSolution; }
			set { _inspectionSolution = value; }
		}

		#endregion

	}
}
