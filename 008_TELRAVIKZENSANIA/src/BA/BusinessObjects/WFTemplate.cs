/*
 * Holds one workflow template row: an entity id and message type code, a name, an int template
 * version, three text bodies for content, layout and rules, a status, audit data, and the list of
 * WFInstanceDetail rows that refer to it. Properties store values without checks, and the list
 * starts empty. GetHashCode hashes a string of the type name and plain fields.
 */
#pragma warning disable 1591

using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table WFTemplate.
	/// </summary>
	[Serializable]
	public class WFTemplate : BusinessBase<int>
	{

		#region Private Fields

		/// <summary>
		/// The entity is held here as an int id, not as an Entity object link.
		/// </summary>
		private int _entityID;
		private int _msgTypeCode;
		private string _templateName = string.Empty;
		/// <summary>
		/// An int value of its own, separate from the Version byte array further down.
		/// </summary>
		private int _templateVersion;
		private string _templateContent;
		private string _templateLayout;
		private string _templateRules;
		private int _status;
		private User _createdUser;
		private System.DateTime _createdDate = DateTime.MinValue;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private User _updatedUser;
		private byte[] _version;
		/// <summary>
		/// Other side of WFInstanceDetail.WFTemplate. Entries added here do not set that property
		/// on the detail.
		/// </summary>
		private IList<WFInstanceDetail> _baWfinstancedetails = new List<WFInstanceDetail>();

		#endregion

		#region Constructors

		public WFTemplate() { }

		#endregion

		#region Public Properties

		public virtual int EntityID
		{
			get { return _entityID; }
			set { _entityID = value; }
		}

		public virtual int MsgTypeCode
		{
			get { return _msgTypeCode; }
			set { _msgTypeCode = value; }
		}

		public virtual string TemplateName
		{
			get { return _templateName; }
			set { _templateName = value; }
		}

		public virtual int TemplateVersion
		{
			get { return _templateVersion; }
			set { _templateVersion = value; }
		}

		public virtual string TemplateContent
		{
			get { return _templateContent; }
			set { _templateContent = value; }
		}

		public virtual string TemplateLayout
		{
			get { return _templateLayout; }
			set { _templateLayout = value; }
		}

		public virtual string TemplateRules
		{
			get { return _templateRules; }
			set { _templateRules = value; }
		}

		public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
		}

		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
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

		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}

		public virtual IList<WFInstanceDetail> BaWfinstancedetails
		{
			get { return _baWfinstancedetails; }
			set { _baWfinstancedetails = value; }
		}

		#endregion

		/// <summary>
		/// All three text bodies go into the string, so building the hash takes time in proportion
		/// to their length. The instance list and User links are left out, and the version array
		/// adds only its type name.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			sb.Append(_entityID);
			sb.Append(_msgTypeCode);
			sb.Append(_templateName);
			sb.Append(_templateVersion);
			sb.Append(_templateContent);
			sb.Append(_templateLayout);
			sb.Append(_templateRules);
			sb.Append(_status);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
		}
	}
}

#pragma warning restore
