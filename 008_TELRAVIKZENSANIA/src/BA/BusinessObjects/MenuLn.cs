using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Menu Language.
    /// </summary>
    [Serializable]
    public class MenuLn : BusinessBase<int>
    {
        private string _languageCode = string.Empty;
        private string _menuName = string.Empty;
        private string _menuDesc = string.Empty;
        private User _createdUser;
        private DateTime _createdDate = new DateTime();
        private User _updatedUser;
        private DateTime _updatedDate = new DateTime();
        private byte[] _version;
        /// <summary>
        /// This is the back-link to the owning menu. Setting it does not add this row to that
        /// menu's BaMenulns, so the caller must keep both sides in step.
        /// </summary>
        private Menu _menuMenu;

        /// <summary>
		/// Initializes a new instance of the <see cref="MenuLn"/> class.
		/// </summary>
        public MenuLn()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // The owning menu and users are left out. Two rows with equal text, dates and version
            // under different menus hash the same.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_languageCode);
            // With no separators, name "Main" with description "Menu" matches name "MainM" with
            // description "enu".
            sb.Append(_menuName);
            sb.Append(_menuDesc);
            // Date text follows the current culture, so the hash can differ between cultures.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the languagecode.
		/// </summary>
		/// <value>The languagecode.</value>
		public virtual string LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value; }
        }
		/// <summary>
		/// Gets or sets the menuname.
		/// </summary>
		/// <value>The menuname.</value>
		public virtual string MenuName
        {
            get { return _menuName; }
            set { _menuName = value; }
        }
		/// <summary>
		/// Gets or sets the menudesc.
		/// </summary>
		/// <value>The menudesc.</value>
		public virtual string MenuDesc
        {
            get { return _menuDesc; }
            set { _menuDesc = value; }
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
		/// Gets or sets the menuMenu.
		/// </summary>
		/// <value>The menuMenu.</value>
		public virtual Menu Menu
        {
            get { return _menuMenu; }
            set { _menuMenu = value; }
        }
    }
}
