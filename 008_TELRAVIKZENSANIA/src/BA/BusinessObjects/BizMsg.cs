/*
 * Represents one BizMsg as a serializable BusinessBase<int> object. It holds a message-type code,
 * a document ID and code, optional begin, end and top dates, a WFActionType, a grade, IsBottom, a
 * status and audit data. It also links to sender and receiver users, a parent BizMsg, a main type
 * and a list of BizMsgLang entries. Properties only store values. The hash covers the thirteen
 * scalar and date fields but none of the object references or the list, so relinking a message to
 * another parent, type or user leaves its hash unchanged.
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
	public class BizMsg : BusinessBase<int>
	{
		// Constructors
		public BizMsg() {}

		/// <summary>
		/// Joins the type name and thirteen field texts with no separator, so neighbouring numbers
		/// can merge: MsgTypeCode 1 with DocumentID 23 gives the same text as MsgTypeCode 12 with
		/// DocumentID 3.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._msgTypeCode);
			builder.Append(this._documentID);
			builder.Append(this._documentCode);
			// Nullable dates go through Append(object), and a null one appends nothing. BeginDate
			// null with EndDate X therefore produces the same text as BeginDate X with EndDate
			// null.
			builder.Append(this._beginDate);
			builder.Append(this._endDate);
			builder.Append(this._topDate);
			builder.Append(this._wFActionType);
			builder.Append(this._grade);
			// IsBottom is a string and is appended as is; no Y/N conversion of the kind BizMsgType
			// uses applies to it here.
			builder.Append(this._isBottom);
			builder.Append(this._status);
			// The non-nullable audit dates are formatted with the current culture, so the hash
			// text depends on that culture.
			builder.Append(this._createdDate);
			builder.Append(this._updatedDate);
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
       
		public virtual Int32 DocumentID
       {
           get
           {
               return _documentID;
           }
           set
           {
               _documentID = value;
           }
       }
       
		public virtual String DocumentCode
       {
           get
           {
               return _documentCode;
           }
           set
           {
               _documentCode = value;
           }
       }
       
		/// <summary>
		/// Null means no begin date is set; the backing field starts as null, as do EndDate and
		/// TopDate.
		/// </summary>
		public virtual DateTime? BeginDate
       {
           get
           {
               return _beginDate;
           }
           set
           {
               _beginDate = value;
           }
       }
       
		public virtual DateTime? EndDate
       {
           get
           {
               return _endDate;
           }
           set
           {
               _endDate = value;
           }
       }
       
		public virtual DateTime? TopDate
       {
           get
           {
               return _topDate;
           }
           set
           {
               _topDate = value;
           }
       }
       
		public virtual Int32 WFActionType
       {
           get
           {
               return _wFActionType;
           }
           set
           {
               _wFActionType = value;
           }
       }
       
		public virtual Int32 Grade
       {
           get
           {
               return _grade;
           }
           set
           {
               _grade = value;
           }
       }
       
		public virtual String IsBottom
       {
           get
           {
               return _isBottom;
           }
           set
           {
               _isBottom = value;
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
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
       {
           get
           {
					return _createdUser;
				}
           set
           {
               _createdUser = value;
           }
       }
       
		public virtual DateTime CreatedDate
       {
           get
           {
               return _createdDate;
           }
           set
           {
               _createdDate = value;
           }
       }
       
		public virtual DateTime UpdatedDate
       {
           get
           {
               return _updatedDate;
           }
           set
           {
               _updatedDate = value;
           }
       }
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
       {
           get
           {
					return _updatedUser;
				}
           set
           {
               _updatedUser = value;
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
		/// Points to another BizMsg of the same type and is excluded from the hash, so changing the
		/// parent does not change this message's hash.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg ParentBizMsg
       {
           get
           {
					return _parentBizMsg;
				}
           set
           {
               _parentBizMsg = value;
           }
       }
       
		/// <summary>
		/// Setting this does not add the message to that main type's BaBizmsgs list; each side has
		/// to be assigned separately.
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
       
		/// <summary>
		/// FromUser and ToUser are distinct User references, separate from CreatedUser and
		/// UpdatedUser.
		/// </summary>
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User FromUser
       {
           get
           {
					return _fromUser;
				}
           set
           {
               _fromUser = value;
           }
       }
       
		public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User ToUser
       {
           get
           {
					return _toUser;
				}
           set
           {
               _toUser = value;
           }
       }
       
		/// <summary>
		/// Each BizMsgLang has its own BizMsg property. Adding an item to this list does not set
		/// that property, so the caller must assign both sides.
		/// </summary>
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgLang> BaBizmsglangs
       {
           get
           {
               return _baBizmsglangs;
           }
           set
           {
               _baBizmsglangs = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _msgTypeCode;
		private Int32 _documentID;
		private String _documentCode = String.Empty;
		private DateTime? _beginDate = default(DateTime?);
		private DateTime? _endDate = default(DateTime?);
		private DateTime? _topDate = default(DateTime?);
		private Int32 _wFActionType;
		private Int32 _grade;
		/// <summary>
		/// Starts empty rather than null, and it is appended into the hash as is.
		/// </summary>
		private String _isBottom = String.Empty;
		private Int32 _status;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		private DateTime _createdDate = default(DateTime);
		private DateTime _updatedDate = default(DateTime);
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		private byte[] _version;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsg _parentBizMsg;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgMainType _bizMsgMainTypeBizMsgMainType;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _fromUser;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _toUser;
		private IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgLang> _baBizmsglangs = new List<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.BizMsgLang>();
	}
}

#pragma warning restore 1591
