/*
 * Models an authority record that links an object, given by type and ID, to a source, given by
 * type and ID. It is a serializable BusinessBase<int> object with a reference to a source
 * Authority and a list of Authority objects. The class keeps neither the reference nor the list in
 * step with the other, and both start null. The hash uses the four link fields and the version.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;
	
	[Serializable]
	public class Authority : BusinessBase<int>
	{
    
		// Public properties
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Authority> Authoritys
       {
           // Unlike the collections in the sibling classes, this backing list has no initializer,
           // so it returns null until a list is assigned.
           get
           {
               return _authoritys;
           }
           set
           {
               _authoritys = value;
           }
       }
       
		
		// Constructors
		public Authority() {}

		/// <summary>
		/// Concatenates the type name, ObjectType, ObjectID, SourceType, SourceID and the version
		/// array's type name. ObjectType "A" with ObjectID 12 gives the same text as ObjectType
		/// "A1" with ObjectID 2, given the same source fields.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._objectType);
			builder.Append(this._objectID);
			builder.Append(this._sourceType);
			builder.Append(this._sourceID);
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual String ObjectType
       {
           get
           {
               return _objectType;
           }
           set
           {
               _objectType = value;
           }
       }
       
		public virtual Int32 ObjectID
       {
           get
           {
               return _objectID;
           }
           set
           {
               _objectID = value;
           }
       }
       
		public virtual String SourceType
       {
           get
           {
               return _sourceType;
           }
           set
           {
               _sourceType = value;
           }
       }
       
		public virtual Int32 SourceID
       {
           get
           {
               return _sourceID;
           }
           set
           {
               _sourceID = value;
           }
       }
       
		public virtual byte[] Version
       {
           get
           {
               return _version;
           }
           set
           {
               _version = value;
           }
       }
       
		/// <summary>
		/// Not included in the hash, and setting it does not add this object to the source's
		/// Authoritys list.
		/// </summary>
		public virtual Authority SourceAuthority
       {
           get
           {
					return _sourceAuthority;
				}
           set
           {
               _sourceAuthority = value;
           }
       }
       
		
		
       
       
		// Private fields
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Authority> _authoritys;
		private String _objectType;
		private Int32 _objectID;
		private String _sourceType;
		private Int32 _sourceID;
		private byte[] _version;
		private Authority _sourceAuthority;
	}
}

#pragma warning restore 1591
