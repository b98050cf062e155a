/*
 * Holds a BizMsg main type's name, description and version as a serializable BusinessBase<int>
 * object. It has two lists: the BizMsg objects and the BizMsgType objects of this type. Both lists
 * start empty, are left out of the hash, and are not synchronised with the BizMsgMainType property
 * on their items.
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
	public class BizMsgMainType : BusinessBase<int>
	{
		// Constructors
		public BizMsgMainType() {}

		/// <summary>
		/// Hashes the type name, name, description and version text. A null description appends
		/// nothing, and the version contributes only the array type name.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._bizMsgMainTypeName);
			builder.Append(this._bizMsgMainTypeDesc);
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual String BizMsgMainTypeName
       {
           get
           {
               return _bizMsgMainTypeName;
           }
           set
           {
               _bizMsgMainTypeName = value;
           }
       }
       
		public virtual String BizMsgMainTypeDesc
       {
           get
           {
               return _bizMsgMainTypeDesc;
           }
           set
           {
               _bizMsgMainTypeDesc = value;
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
		/// Adding a BizMsg here does not set that message's BizMsgMainType, and setting the
		/// message's property does not add it here.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg> BaBizmsgs
       {
           get
           {
               return _baBizmsgs;
           }
           set
           {
               _baBizmsgs = value;
           }
       }
       
		/// <summary>
		/// Replacing either list through its setter discards the old reference, while items that
		/// were in it keep pointing at this type.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgType> BaBizmsgtypes
       {
           get
           {
               return _baBizmsgtypes;
           }
           set
           {
               _baBizmsgtypes = value;
           }
       }
       
       
       
       
		// Private fields
		private String _bizMsgMainTypeName = String.Empty;
		private String _bizMsgMainTypeDesc;
		private byte[] _version;
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg> _baBizmsgs = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg>();
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgType> _baBizmsgtypes = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgType>();
	}
}

#pragma warning restore 1591
