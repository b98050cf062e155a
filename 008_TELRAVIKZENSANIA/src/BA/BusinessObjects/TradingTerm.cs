/*
 * Holds one trading term row: a name and content text, the creating and updating User, both
 * timestamps, a version byte array and an owning Entity, all behind virtual get/set properties
 * with no checks. The two text fields start as empty strings rather than null.
 */
#pragma warning disable 1591

using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table TradingTerm.
	/// </summary>
	[Serializable]
	public class TradingTerm : BusinessBase<int>
	{

		#region Private Fields

		private string _termName = string.Empty;
		private string _termContent = string.Empty;
		private User _createdUser;
		private User _updatedUser;
		private System.DateTime _createdDate = DateTime.MinValue;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		private Entity _entity;

		#endregion

		#region Constructors

		public TradingTerm() { }

		#endregion

		#region Public Properties

		public virtual string TermName
		{
			get { return _termName; }
			set { _termName = value; }
		}

		public virtual string TermContent
		{
			get { return _termContent; }
			set { _termContent = value; }
		}

		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}

		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

		public virtual System.DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		public virtual System.DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}

		public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		#endregion

		/// <summary>
		/// Hashes a string built from the type name, both texts, both dates and the version array,
		/// whose ToString adds only its type name. The User and Entity links are left out, so the
		/// hash changes whenever a text or date is set.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			sb.Append(_termName);
			sb.Append(_termContent);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
		}
	}
}

#pragma warning restore
