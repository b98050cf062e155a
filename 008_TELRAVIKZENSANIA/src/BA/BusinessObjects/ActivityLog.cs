/*
 * Holds one activity log record as a serializable object derived from BusinessBase<int>, with
 * plain get/set properties over private fields. No property checks or converts its input. The only
 * logic is GetHashCode, which reads the scalar fields and not the UUser reference, so setting any
 * scalar property changes the hash.
 */
#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	using TELRAVIK.Framework.DataAccess;
	using System;
	using System.Text;
	using System.Xml;
	
	[Serializable]
	public class ActivityLog : BusinessBase<int>
	{
		// Constructors
		public ActivityLog() {}

		/// <summary>
		/// Concatenates the runtime type name and eight field values with no separator and hashes
		/// the resulting string, so Id and UUser play no part. A field that is null appends
		/// nothing, and neighbouring values can run together: PageName "ab" with PageUrl "c" gives
		/// the same text as "a" with "bc".
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(this.GetType().FullName);
			builder.Append(this._activity);
			builder.Append(this._pageName);
			builder.Append(this._pageUrl);
			builder.Append(this._actionName);
			builder.Append(this._dataXml);
			// DateTime goes through Append(object) and so through its current-culture ToString, so
			// the same date can hash differently under another culture.
			builder.Append(this._activityDate);
			// Arrays do not override ToString, so only the array type name is appended and the
			// Version bytes never change the hash.
			builder.Append(this._version);
			builder.Append(this._userId);
			return builder.ToString().GetHashCode();
		}
		
		
		// Public properties
		public virtual Int32 Activity
       {
           get
           {
               return _activity;
           }
           set
           {
               _activity = value;
           }
       }
       
		public virtual String PageName
       {
           get
           {
               return _pageName;
           }
           set
           {
               _pageName = value;
           }
       }
       
		public virtual String PageUrl
       {
           get
           {
               return _pageUrl;
           }
           set
           {
               _pageUrl = value;
           }
       }
       
		public virtual String ActionName
       {
           get
           {
               return _actionName;
           }
           set
           {
               _actionName = value;
           }
       }
       
		public virtual XmlDocument DataXml
       {
           get
           {
               return _dataXml;
           }
           set
           {
               _dataXml = value;
           }
       }
       
		public virtual DateTime ActivityDate
       {
           get
           {
               return _activityDate;
           }
           set
           {
               _activityDate = value;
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
       
		public virtual Guid UserId
       {
           get
           {
               return _userId;
           }
           set
           {
               _userId = value;
           }
       }
       
		public virtual User UUser
       {
           get
           {
					return _uUser;
				}
           set
           {
               _uUser = value;
           }
       }
       
       
       
       
		// Private fields
		private Int32 _activity;
		private String _pageName;
		private String _pageUrl;
		private String _actionName;
		private XmlDocument _dataXml;
		private DateTime _activityDate = default(DateTime);
		private byte[] _version;
		/// <summary>
		/// Starts as Guid.Empty and is independent of _uUser, because the UUser setter does not
		/// update it.
		/// </summary>
		private Guid _userId = Guid.Empty;
		private User _uUser;
	}
}

#pragma warning restore 1591
