/*
 * Holds one workflow instance row: an instance Guid, message and document type codes, the document
 * id and code, a requester id, a status, audit data and a link to its WFTemplate. Properties store
 * values without checks. GetHashCode hashes a string of the type name and plain fields, excluding
 * the template and User links.
 */
#pragma warning disable 1591

using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table WFInstanceDetail.
	/// </summary>
	[Serializable]
	public class WFInstanceDetail : BusinessBase<int>
	{

		#region Private Fields

		private System.Guid _instanceId = Guid.Empty;
		private int _msgTypeCode;
		private int _docTypeCode;
		private int _documentID;
		private string _documentCode = string.Empty;
		/// <summary>
		/// The requester is kept as a plain int id, unlike the CreatedUser and UpdatedUser object
		/// links.
		/// </summary>
		private int _requesterID;
		private int _status;
		private User _createdUser;
		private System.DateTime _createdDate = DateTime.MinValue;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private User _updatedUser;
		private byte[] _version;
		/// <summary>
		/// Pairs with WFTemplate.BaWfinstancedetails. Setting this link does not add the detail to
		/// the template's list.
		/// </summary>
		private WFTemplate _wFTemplateWFTemplate;

		#endregion

		#region Constructors

		public WFInstanceDetail() { }

		#endregion

		#region Public Properties

		public virtual System.Guid InstanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		public virtual int MsgTypeCode
		{
			get { return _msgTypeCode; }
			set { _msgTypeCode = value; }
		}

		public virtual int DocTypeCode
		{
			get { return _docTypeCode; }
			set { _docTypeCode = value; }
		}

		public virtual int DocumentID
		{
			get { return _documentID; }
			set { _documentID = value; }
		}

		public virtual string DocumentCode
		{
			get { return _documentCode; }
			set { _documentCode = value; }
		}

		public virtual int RequesterID
		{
			get { return _requesterID; }
			set { _requesterID = value; }
		}

		public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
		}

		public virtual System.DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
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

		public virtual WFTemplate WFTemplate
		{
			get { return _wFTemplateWFTemplate; }
			set { _wFTemplateWFTemplate = value; }
		}

		#endregion

		/// <summary>
		/// Appends _updatedDate before _createdDate. The order only shapes the string, so equal
		/// field values still give equal hashes. The version array adds only its type name.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			sb.Append(_instanceId);
			sb.Append(_msgTypeCode);
			sb.Append(_docTypeCode);
			sb.Append(_documentID);
			sb.Append(_documentCode);
			sb.Append(_requesterID);
			sb.Append(_status);
			sb.Append(_updatedDate);
            sb.Append(_createdDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
		}
	}
}

#pragma warning restore
