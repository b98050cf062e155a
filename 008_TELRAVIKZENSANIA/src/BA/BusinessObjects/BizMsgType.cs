/*
 * Describes a BizMsg type for one language as a serializable BusinessBase<int> object. It holds
 * codes, a name, a description, a document URL, Y/N flags for email and SMS, expiry days, a status
 * and a link to a main type. IsEmail_Bool and IsSMS_Bool convert the stored "Y"/"N" strings to
 * bool and back, writing through IsEmail and IsSMS, so the strings remain the stored form. A new
 * instance leaves both flag strings null, so reading either bool before it is set throws. The hash
 * covers the twelve scalar fields.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Text;
	
	[Serializable]
	public class BizMsgType : BusinessBase<int>
	{
    
		// Public properties
		public virtual bool IsEmail_Bool
       {
			// Matching is exact and case-sensitive. "Y" gives true and "N" gives false. Anything
			// else, including "y", an empty string or null, falls to default and throws
			// ArgumentOutOfRangeException with a message that includes this object's Id.
			get
			{
				switch (IsEmail)
				{
					case "Y":
						return true;
					case "N":
						return false;
					default:
						throw new ArgumentOutOfRangeException(string.Format("The value of the field \"IsEmail\" is Out of Range(Y/N) in the table BizMsgType. (Id: {0})", this.Id));
				}
			}
			set
			{
				// Setting true stores "Y" and false stores "N", so a value written here reads back
				// through the getter without throwing.
				IsEmail = value
					? "Y"
					: "N";
			}
					}
       
		public virtual bool IsSMS_Bool
       {
			get
			{
				// Follows the same rule as IsEmail_Bool: only "Y" or "N" convert, and any other
				// value, null included, throws with the Id.
				switch (IsSMS)
				{
					case "Y":
						return true;
					case "N":
						return false;
					default:
						throw new ArgumentOutOfRangeException(string.Format("The value of the field \"IsSMS\" is Out of Range(Y/N) in the table BizMsgType. (Id: {0})", this.Id));
				}
			}
			set
			{
				// Writes through the IsSMS property rather than the field, so any override of
				// IsSMS also sees this value.
				IsSMS = value
					? "Y"
					: "N";
			}
					}
       
		
		// Constructors
		public BizMsgType() {}

		/// <summary>
		/// Appends the type name and twelve fields without separators. Nullable codes such as
		/// AlertMsgTypeCode append nothing when null, so a null AlertMsgTypeCode with MsgTypeDesc
		/// "5x" hashes like AlertMsgTypeCode 5 with MsgTypeDesc "x".
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._msgTypeCode);
			builder.Append(this._languageCode);
			builder.Append(this._msgTypeName);
			builder.Append(this._alertMsgTypeCode);
			builder.Append(this._msgTypeDesc);
			builder.Append(this._docTypeCode);
			builder.Append(this._documentURL);
			builder.Append(this._isEmail);
			builder.Append(this._isSMS);
			builder.Append(this._expireDays);
			builder.Append(this._status);
			builder.Append(this._version);
			return builder.ToString().GetHashCode();
		}
		
		// Public properties
		public virtual Int32 MsgTypeCode
       {
           get
           {
               return _msgTypeCode;
           }
           set
           {
               _msgTypeCode = value;
           }
       }
       
		public virtual String LanguageCode
       {
           get
           {
               return _languageCode;
           }
           set
           {
               _languageCode = value;
           }
       }
       
		public virtual String MsgTypeName
       {
           get
           {
               return _msgTypeName;
           }
           set
           {
               _msgTypeName = value;
           }
       }
       
		public virtual Int32? AlertMsgTypeCode
       {
           get
           {
               return _alertMsgTypeCode;
           }
           set
           {
               _alertMsgTypeCode = value;
           }
       }
       
		public virtual String MsgTypeDesc
       {
           get
           {
               return _msgTypeDesc;
           }
           set
           {
               _msgTypeDesc = value;
           }
       }
       
		public virtual Int32? DocTypeCode
       {
           get
           {
               return _docTypeCode;
           }
           set
           {
               _docTypeCode = value;
           }
       }
       
		public virtual String DocumentURL
       {
           get
           {
               return _documentURL;
           }
           set
           {
               _documentURL = value;
           }
       }
       
		/// <summary>
		/// The raw stored flag. IsEmail_Bool reads and writes this property, so an override here
		/// changes both views.
		/// </summary>
		public virtual String IsEmail
       {
           get
           {
               return _isEmail;
           }
           set
           {
               _isEmail = value;
           }
       }
       
		public virtual String IsSMS
       {
           get
           {
               return _isSMS;
           }
           set
           {
               _isSMS = value;
           }
       }
       
		/// <summary>
		/// Null means no expiry days value is set, and in that case it appends nothing to the hash
		/// text.
		/// </summary>
		public virtual Int32? ExpireDays
       {
           get
           {
               return _expireDays;
           }
           set
           {
               _expireDays = value;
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
		/// Setting this does not add the type to the main type's BaBizmsgtypes list.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgMainType BizMsgMainType
       {
           get
           {
					return _bizMsgMainTypeBizMsgMainType;
				}
           set
           {
               _bizMsgMainTypeBizMsgMainType = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _msgTypeCode;
		private String _languageCode = String.Empty;
		private String _msgTypeName = String.Empty;
		private Int32? _alertMsgTypeCode = default(Int32?);
		private String _msgTypeDesc;
		private Int32? _docTypeCode = default(Int32?);
		private String _documentURL;
		/// <summary>
		/// No initializer, so the flag is null on a new instance and IsEmail_Bool throws until a
		/// value is assigned; _isSMS behaves the same way.
		/// </summary>
		private String _isEmail;
		private String _isSMS;
		private Int32? _expireDays = default(Int32?);
		private Int32 _status;
		private byte[] _version;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgMainType _bizMsgMainTypeBizMsgMainType;
	}
}

#pragma warning restore 1591
