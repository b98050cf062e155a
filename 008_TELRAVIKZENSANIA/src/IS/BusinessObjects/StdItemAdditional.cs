/*
 * Carries extra attributes for one StdItem: the item reference itself, seven free-text UDF fields,
 * a wave code, an optional season code, a grade, audit users and dates, and a version byte array.
 * The text fields start as null rather than empty. GetHashCode builds its value from the text,
 * season, date and version fields but not from the StdItem or user references, so changing the
 * linked item leaves the hash as it was.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class StdItemAdditional : BusinessBase<int>
    {
        #region Private Members

        /// <summary>
        /// Unlike the sibling detail classes, which keep only an integer StdItemID, this class
        /// holds the StdItem object itself.
        /// </summary>
        private StdItem _stdItem;
        private string _uDF1;
        private string _uDF2;
        private string _uDF3;
        private string _uDF4;
        private string _uDF5;
        private string _uDF51;
        private string _uDF60;
        private string _waveCode;
        /// <summary>
        /// Null marks a season that has not been set, and appending it in GetHashCode adds no text
        /// in that case.
        /// </summary>
        private int? _seasonCode = null;
        private string _grade;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;

        #endregion

        #region Constructors

        public StdItemAdditional()
        { }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // Builds one string from the type's full name and the field values in the order
            // listed, then hashes it. Nothing separates the values, so adjoining fields can run
            // together: UDF1 "AB" with UDF2 "C" gives the same text as UDF1 "A" with UDF2 "BC".
            // The version array adds only its type name when set.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_uDF1);
            builder.Append(_uDF2);
            builder.Append(_uDF3);
            builder.Append(_uDF4);
            builder.Append(_uDF5);
            builder.Append(_uDF51);
            builder.Append(_uDF60);
            builder.Append(_waveCode);
            builder.Append(_seasonCode);
            builder.Append(_grade);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }


        #endregion

        #region Public Properties
        virtual public StdItem StdItem
        {
            get { return _stdItem; }
            set { _stdItem = value; }
        }
        virtual public string UDF1
        {
            get { return _uDF1; }
            set { _uDF1 = value; }
        }

        virtual public string UDF2
        {
            get { return _uDF2; }
            set { _uDF2 = value; }
        }

        virtual public string UDF3
        {
            get { return _uDF3; }
            set { _uDF3 = value; }
        }

        virtual public string UDF4
        {
            get { return _uDF4; }
            set { _uDF4 = value; }
        }

        virtual public string UDF5
        {
            get { return _uDF5; }
            set { _uDF5 = value; }
        }

        virtual public string UDF51
        {
            get { return _uDF51; }
            set { _uDF51 = value; }
        }

        virtual public string UDF60
        {
            get { return _uDF60; }
            set { _uDF60 = value; }
        }

        virtual public string WaveCode
        {
            get { return _waveCode; }
            set { _waveCode = value; }
        }

        /// <summary>
        /// Declared as int? so that a missing season can be told apart from season 0.
        /// </summary>
        virtual public int? SeasonCode
        {
            get { return _seasonCode; }
            set { _seasonCode = value; }
        }

        virtual public string Grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        virtual public User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        virtual public User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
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
