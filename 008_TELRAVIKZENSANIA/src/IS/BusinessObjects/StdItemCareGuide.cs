/*
 * Holds the care guide for one standard item, linked by the integer StdItemID. It keeps five
 * symbol codes, for washing, bleaching, drying, ironing and dry cleaning, along with audit users
 * and dates and a version byte array. The symbol codes are plain strings, and nothing here checks
 * them against any list of symbols. GetHashCode joins the item id, all five codes, both dates and
 * the version into one string before hashing, and leaves out the user references.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class StdItemCareGuide : BusinessBase<int>
    {
        #region Private Members

        /// <summary>
        /// Holds the item's key as a number rather than a StdItem reference, so no StdItem object
        /// can be reached from here. It is 0 until assigned.
        /// </summary>
        private int _stdItemID;
        private string _washSymbolCode;
        private string _bleachSymbolCode;
        private string _drySymbolCode;
        private string _ironSymbolCode;
        private string _drycleanSymbolCode;
        private User _createdUser;
        private User _updatedUser;
        /// <summary>
        /// DateTime.MinValue stands for a date not yet set, because a DateTime cannot be null.
        /// </summary>
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;

        #endregion

        #region Constructors

        public StdItemCareGuide()
        { }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // Example: for item 12 with wash code W1 and the other codes null, the text is the
            // full type name, then 12W1, then both dates in the current culture's format, then
            // System.Byte[] if a version is set. Null codes add nothing.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_washSymbolCode);
            builder.Append(_bleachSymbolCode);
            builder.Append(_drySymbolCode);
            builder.Append(_ironSymbolCode);
            builder.Append(_drycleanSymbolCode);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }


        #endregion

        #region Public Properties
        virtual public int StdItemID
        {
            get { return _stdItemID; }
            set { _stdItemID = value; }
        }

        virtual public string WashSymbolCode
        {
            get { return _washSymbolCode; }
            set { _washSymbolCode = value; }
        }

        virtual public string BleachSymbolCode
        {
            get { return _bleachSymbolCode; }
            set { _bleachSymbolCode = value; }
        }

        virtual public string DrySymbolCode
        {
            get { return _drySymbolCode; }
            set { _drySymbolCode = value; }
        }

        virtual public string IronSymbolCode
        {
            get { return _ironSymbolCode; }
            set { _ironSymbolCode = value; }
        }

        virtual public string DrycleanSymbolCode
        {
            get { return _drycleanSymbolCode; }
            set { _drycleanSymbolCode = value; }
        }

        virtual public User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        virtual public User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        virtual public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        virtual public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }

        virtual public byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
