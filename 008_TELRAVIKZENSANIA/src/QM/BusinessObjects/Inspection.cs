/*
 * Holds one inspection record as a serializable object keyed by an int id: scalar codes, dates,
 * quantity and status, references to related documents, audit stamps, and child lists of details
 * and KPIs. Every property is a plain virtual get/set over its field, with no checks or side
 * effects. GetHashCode builds its value from the scalar fields only, leaving out the id, the
 * object references and the child lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects
{
    [Serializable()]
	public class Inspection : BusinessBase<int>
	{
		private int _inspectionType;
		private int _inspectionMethod;
		/// <summary>
		/// Starts as an empty string rather than null, like _uMCode; the other string fields start
		/// as null.
		/// </summary>
		private string _inspectionCode = string.Empty;
		private Nullable<DateTime> _documentDate = null;
		private Nullable<DateTime> _startDate = null;
		private Nullable<DateTime> _endDate = null;
		private int _relatedDocType;
		private string _relatedDocCode;
		private int _relatedDocID;
		/// <summary>
		/// Null means no related detail line; _empID uses the same convention for no employee.
		/// </summary>
		private Nullable<int> _relatedDocDetailID = null;
		/// <summary>
		/// Kept apart from _department, and the setters never sync the two, so the id and the
		/// object can disagree unless the caller sets both.
		/// </summary>
		private int _deptID;
		private Nullable<int> _empID = null;
		private string _comments;
		private string _uMCode = string.Empty;
		private string _lotNo;
		private decimal _inspectionQty;
		private int _status;
		private User _updatedUser;
		private User _createdUser;
		/// <summary>
		/// Starts at default(DateTime), which is DateTime.MinValue, until a caller sets it.
		/// </summary>
		private DateTime _createdDate = default(DateTime);
		private DateTime _updatedDate = default(DateTime);
		private byte[] _version;
		/// <summary>
		/// Starts as an empty list so a new inspection can take children at once; the setter can
		/// still replace it with null.
		/// </summary>
		private IList<InspectionDetail> _inspectionDetails = new List<InspectionDetail>();
		private IList<InspectionKPI> _inspectionKPIs = new List<InspectionKPI>();
		private Entity _entity;
		private Item _item;
		private InspectionSolution _inspectionSolution;
		private Department _department;
		private Employee _employee;

		public Inspection() { }
		
		/// <summary>
		/// Appends the type name and each scalar field to one string and returns that string's
		/// hash, so the result changes whenever any of these fields is set. A null nullable field
		/// appends nothing. Decimals keep their scale when written, so an _inspectionQty of 1.0 and
		/// one of 1.00 give different hashes.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder hash = new StringBuilder();
			hash.Append(this.GetType().FullName);
			hash.Append(_inspectionType);
			hash.Append(_inspectionMethod);
			hash.Append(_inspectionCode);
			hash.Append(_documentDate);
			hash.Append(_startDate);
			hash.Append(_endDate);
			hash.Append(_relatedDocType);
			hash.Append(_relatedDocCode);
			hash.Append(_relatedDocID);
			hash.Append(_relatedDocDetailID);
			hash.Append(_deptID);
			hash.Append(_empID);
			hash.Append(_comments);
			hash.Append(_uMCode);
			hash.Append(_lotNo);
			hash.Append(_inspectionQty);
			hash.Append(_status);
			hash.Append(_createdDate);
			hash.Append(_updatedDate);
			// Append(object) on a byte array writes only the array's type name, so the version
			// contents do not change the hash.
			hash.Append(_version);
			return hash.ToString().GetHashCode();
		}

		public virtual int InspectionType
		{
			get{ return _inspectionType; }
			set{ _inspectionType = value; }
		}

		public virtual int InspectionMethod
		{
			get{ return _inspectionMethod; }
			set{ _inspectionMethod = value; }
		}

		public virtual string InspectionCode
		{
			get{ return _inspectionCode; }
			set{ _inspectionCode = value; }
		}

		public virtual Nullable<DateTime> DocumentDate
		{
			get{ return _documentDate; }
			set{ _documentDate = value; }
		}

		public virtual Nullable<DateTime> StartDate
		{
			get{ return _startDate; }
			set{ _startDate = value; }
		}

		public virtual Nullable<DateTime> EndDate
		{
			get{ return _endDate; }
			set{ _endDate = value; }
		}

		public virtual int RelatedDocType
		{
			get{ return _relatedDocType; }
			set{ _relatedDocType = value; }
		}

		public virtual string RelatedDocCode
		{
			get{ return _relatedDocCode; }
			set{ _relatedDocCode = value; }
		}

		public virtual int RelatedDocID
		{
			get{ return _relatedDocID; }
			set{ _relatedDocID = value; }
		}

		public virtual Nullable<int> RelatedDocDetailID
		{
			get{ return _relatedDocDetailID; }
			set{ _relatedDocDetailID = value; }
		}

		public virtual int DeptID
		{
			get{ return _deptID; }
			set{ _deptID = value; }
		}

		/// <summary>
		/// Not synced with DeptID by this setter.
		/// </summary>
		public virtual Department Department
		{
			get{ return _department; }
			set{ _department = value; }
		}

		/// <summary>
		/// Not synced with EmpID by this setter.
		/// </summary>
		public virtual Employee Employee
		{
			get{ return _employee; }
			set{ _employee = value; }
		}

		public virtual Nullable<int> EmpID
		{
			get{ return _empID; }
			set{ _empID = value; }
		}

		public virtual string Comments
		{
			get{ return _comments; }
			set{ _comments = value; }
		}

		public virtual string UMCode
		{
			get{ return _uMCode; }
			set{ _uMCode = value; }
		}

		public virtual string LotNo
		{
			get{ return _lotNo; }
			set{ _lotNo = value; }
		}

		public virtual decimal InspectionQty
		{
			get{ return _inspectionQty; }
			set{ _inspectionQty = value; }
		}

		public virtual int Status
		{
			get{ return _status; }
			set{ _status = value; }
		}

		public virtual User UpdatedUser
		{
			get{ return _updatedUser; }
			set{ _updatedUser = value; }
		}

		public virtual User CreatedUser
		{
			get{ return _createdUser; }
			set{ _createdUser = value; }
		}

		public virtual DateTime CreatedDate
		{
			get{ return _createdDate; }
			set{ _createdDate = value; }
		}

		public virtual DateTime UpdatedDate
		{
			get{ return _updatedDate; }
			set{ _updatedDate = value; }
		}

		public virtual byte[] Version
		{
			get{ return _version; }
			set{ _version = value; }
		}

		public virtual IList<InspectionDetail> InspectionDetails
		{
			get{ return _inspectionDetails; }
			set{ _inspectionDetails = value; }
		}

		public virtual IList<InspectionKPI> InspectionKPIs
		{
			get{ return _inspectionKPIs; }
			set{ _inspectionKPIs = value; }
		}

		public virtual Entity Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}

		public virtual Item Item
		{
			get{ return _item; }
			set{ _item = value; }
		}

		public virtual InspectionSolution InspectionSolution
		{
			get{ return _inspectionSolution; }
			set{ _inspectionSolution = value; }
		}
	}	
}
