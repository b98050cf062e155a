using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Menu. 
    /// </summary>
    [Serializable]
    public class Menu : BusinessBase<int> , ILogicIdentity
    {
        private string _applicationCode = string.Empty;
        private string _menuCode = string.Empty;
        private string _uRL = string.Empty;
        private int _status;
        private int _grade;
        /// <summary>
        /// This flag starts null, while the strings above it start empty.
        /// </summary>
        private string _isBottom;
        private int _sequence;
        private User _createdUser;
        /// <summary>
        /// new DateTime() is DateTime.MinValue, 0001-01-01 00:00:00, until a real date is set.
        /// </summary>
        private DateTime _createdDate = new DateTime();
        private User _updatedUser;
        private DateTime _updatedDate = new DateTime();
        private byte[] _version;
        private Entity _entity;
        private Menu _parentMenu;
        private Resource _resourceResource;
        /// <summary>
        /// Starts as an empty list, so a new menu can be enumerated at once. The setter accepts
        /// null and swaps the whole list.
        /// </summary>
        private IList<MenuLn> _baMenulns = new List<MenuLn>();
        /// <summary>
        /// Returns Logic Identity Properties Name
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            // These strings must match property names exactly. Renaming MenuCode without changing
            // this string breaks the logic identity. A new array is returned on each call.
            return new string[] { "MenuCode"};
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="Menu"/> class.
		/// </summary>
        public Menu()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // Only scalar fields go into the hash. Users, entity, parent menu, resource and
            // language rows play no part, so changing them leaves the hash unchanged.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_applicationCode);
            sb.Append(_menuCode);
            sb.Append(_uRL);
            sb.Append(_status);
            // Status 1 with grade 23 appends "123", the same as status 12 with grade 3.
            sb.Append(_grade);
            sb.Append(_isBottom);
            sb.Append(_sequence);
            // Dates are appended through ToString with the current culture. The same date can
            // therefore give different text, and a different hash, under another culture.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // Only the array's type name is appended here, never its bytes.
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the applicationcode.
		/// </summary>
		/// <value>The applicationcode.</value>
		public virtual string ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }
		/// <summary>
		/// Gets or sets the menucode.
		/// </summary>
		/// <value>The menucode.</value>
		public virtual string MenuCode
        {
            get { return _menuCode; }
            set { _menuCode = value; }
        }
		/// <summary>
		/// Gets or sets the uRL.
		/// </summary>
		/// <value>The uRL.</value>
		public virtual string URL
        {
            get { return _uRL; }
            set { _uRL = value; }
        }
		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>The status.</value>
		public virtual int Status
        {
            get { return _status; }
            set { _status = value; }
        }
		/// <summary>
		/// Gets or sets the grade.
		/// </summary>
		/// <value>The grade.</value>
		public virtual int Grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
		/// <summary>
		/// Gets or sets the isbottom.
		/// </summary>
		/// <value>The isbottom.</value>
		public virtual string IsBottom
        {
            get { return _isBottom; }
            set { _isBottom = value; }
        }
		/// <summary>
		/// Gets or sets the sequence.
		/// </summary>
		/// <value>The sequence.</value>
		public virtual int Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
		/// <summary>
		/// Gets or sets the createduser.
		/// </summary>
		/// <value>The createduser.</value>
		public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }
		/// <summary>
		/// Gets or sets the createddate.
		/// </summary>
		/// <value>The createddate.</value>
		public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }
		/// <summary>
		/// Gets or sets the updateduser.
		/// </summary>
		/// <value>The updateduser.</value>
		public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }
		/// <summary>
		/// Gets or sets the updateddate.
		/// </summary>
		/// <value>The updateddate.</value>
		public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>The version.</value>
		public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
		/// <summary>
		/// Gets or sets the entity.
		/// </summary>
		/// <value>The entity.</value>
		public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
		/// <summary>
		/// Gets or sets the parentmenu.
		/// </summary>
		/// <value>The parentmenu.</value>
		public virtual Menu ParentMenu
        {
            get { return _parentMenu; }
            set { _parentMenu = value; }
        }
		/// <summary>
		/// Gets or sets the resourceresource.
		/// </summary>
		/// <value>The resourceresource.</value>
		public virtual Resource Resource
        {
            get { return _resourceResource; }
            set { _resourceResource = value; }
        }
		/// <summary>
		/// Gets or sets the baMenulns.
		/// </summary>
		/// <value>The baMenulns.</value>
		public virtual IList<MenuLn> BaMenulns
        {
            get { return _baMenulns; }
            set { _baMenulns = value; }
        }
    }
}
