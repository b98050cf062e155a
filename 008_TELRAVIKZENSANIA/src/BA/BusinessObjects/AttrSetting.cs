/*
 * Represents an attribute setting with a number, display name, value type, status and version,
 * plus a list of FamilyDetail objects, as a serializable BusinessBase<int> object. The properties
 * store whatever they are given. The hash covers the five scalar fields but not the list or Id, so
 * adding or removing FamilyDetail items leaves it unchanged.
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
	public class AttrSetting : BusinessBase<int>
	{
		// Constructors
		public AttrSetting() {}

		/// <summary>
		/// Appends the type name, AttrNo, AttrDisplayName, ValueType, Status and Version with no
		/// delimiter. Adjacent numbers can merge: ValueType 1 with Status 23 yields the same text
		/// as ValueType 12 with Status 3 when the other fields agree.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._attrNo);
			builder.Append(this._attrDisplayName);
			builder.Append(this._valueType);
			builder.Append(this._status);
			// Only the array type name is appended here, never the version bytes themselves.
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual Int32 AttrNo
       {
           get
           {
               return _attrNo;
           }
           set
           {
               _attrNo = value;
           }
       }
       
		public virtual String AttrDisplayName
       {
           get
           {
               return _attrDisplayName;
           }
           set
           {
               _attrDisplayName = value;
           }
       }
       
		public virtual Int32 ValueType
       {
           get
           {
               return _valueType;
           }
           set
           {
               _valueType = value;
           }
       }
       
		public virtual Int32 Status
       {
           get
           {
               return _status;
           }
           set
           {
               _status = value;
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
		/// The setter replaces the list reference, so assigning null leaves the property null even
		/// though a new instance starts with an empty list.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.FamilyDetail> BaFamilydetails
       {
           get
           {
               return _baFamilydetails;
           }
           set
           {
               _baFamilydetails = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _attrNo;
		private String _attrDisplayName = String.Empty;
		private Int32 _valueType;
		private Int32 _status;
		private byte[] _version;
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.FamilyDetail> _baFamilydetails = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.FamilyDetail>();
	}
}

#pragma warning restore 1591
