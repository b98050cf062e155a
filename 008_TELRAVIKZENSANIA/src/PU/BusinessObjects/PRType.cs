/*
 * Holds a PRType record: code, name, description, status, timestamps, users, a Version byte array,
 * a BGEntity reference, and lists of PR and PRTypeAssign objects. Through ILogicIdentity it names
 * PRTypeCode plus the BGEntity Id as its logical key, while GetHashCode hashes the scalar fields.
 * PRTypeManager reads these objects by joining on BGEntity and matching its Id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.Common;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{	
	[Serializable]
	public class PRType : BusinessBase<int>,ILogicIdentity
	{ 
		public PRType() {}

		#region ILogicIdentity 成员

		/// <summary>
		/// Returns property paths as plain strings. The dotted "BGEntity.Id" walks through the
		/// BGEntity reference to its key, so renaming PRTypeCode or BGEntity leaves these names
		/// pointing at nothing without any compile error.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
            return new string[] { "PRTypeCode", "BGEntity.Id" };
		}

		#endregion
		#region Basic Proeprties

		private string _pRTypeCode = string.Empty;		
		private string _pRTypeName = string.Empty;		
		private string _pRTypeDesc;		
		private int _status;	
		private DateTime _createdDate = DateTime.MinValue;		
		private DateTime _updatedDate = DateTime.MinValue;
	
   	
 		/// <summary>
 		/// Covers code, name, description, status, dates and Version, but not BGEntity, which is
 		/// part of the logical key. Two types that have the same fields under different BGEntity
 		/// objects therefore hash alike. Version contributes only the text System.Byte[] when it is
 		/// set, and null strings add nothing.
 		/// </summary>
 		public override int GetHashCode() 
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(_pRTypeCode);
			sb.Append(_pRTypeName);
			sb.Append(_pRTypeDesc);
			sb.Append(_status);
			sb.Append(_createdDate);
			sb.Append(_updatedDate);			
			sb.Append(_version);
			return sb.ToString().GetHashCode();
		}
		
		public virtual string PRTypeCode
		{
			set{ _pRTypeCode = value; }
			get{ return _pRTypeCode; }
		}
			
		public virtual string PRTypeName
		{
			set{ _pRTypeName = value; }
			get{ return _pRTypeName; }
		}
			
		public virtual string PRTypeDesc
		{
			set{ _pRTypeDesc = value; }
			get{ return _pRTypeDesc; }
		}
			
		public virtual int Status
		{
			set{ _status = value; }
			get{ return _status; }
		}
			
		public virtual DateTime CreatedDate
		{
			set{ _createdDate = value; }
			get{ return _createdDate; }
		}
			
		public virtual DateTime UpdatedDate
		{
			set{ _updatedDate = value; }
			get{ return _updatedDate; }
		}
		
		#endregion

		
		#region ECollections
	
				
		/// <summary>
		/// Both lists start empty so they can be enumerated on a new instance; the setters below
		/// can replace them, including with null.
		/// </summary>
		private IList<PR> _pRs = new List<PR>();				
		private IList<PRTypeAssign> _pRTypeAssigns = new List<PRTypeAssign>();
		#endregion
	
		
		#region Property					

		
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
		{
		 	set{ _createdUser = value; }
		 	get{ return _createdUser; }
		}
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
		{
		 	set{ _updatedUser = value; }
		 	get{ return _updatedUser; }
		}
		
		private byte[] _version;
		public virtual byte[] Version
		{
		 	set{ _version = value; }
		 	get{ return _version; }
		}
		
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _bGEntity;
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity BGEntity
		{
		 	set{ _bGEntity = value; }
		 	get{ return _bGEntity; }
		}
		
		public virtual IList<PR> PRs
		{
			set{ _pRs = value; }
			get{ return _pRs; }
		}
		
		public virtual IList<PRTypeAssign> PRTypeAssigns
		{
			set{ _pRTypeAssigns = value; }
			get{ return _pRTypeAssigns; }
		}
		
		

		#endregion
	
		#region Method
		#endregion
	}	
}
