/*
 * Represents a wave: a code, a name and a description, a BGID business group number, a Brand
 * reference, audit users and dates, and a version byte array. Its logical identity is WaveCode
 * together with Brand.Id, a dotted path into the linked Brand object rather than a field of Wave
 * itself. GetHashCode uses the group number, the texts, the dates and the version, but not the
 * Brand.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class Wave : BusinessBase<int>, ILogicIdentity
    {
        #region Private Members

        /// <summary>
        /// Returns a new array on each call. The second name is a path through the Brand property,
        /// whereas Theme keys on BGID.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            return new string[] { "WaveCode", "Brand.Id" };
        }

        #region Business Group
        private int _bgID;

        private int _seasonCode;
        #endregion

        private string _waveCode = string.Empty;
        private string _waveName = string.Empty;
        /// <summary>
        /// All three texts start as empty strings, so none of them is null on a new wave.
        /// </summary>
        private string _waveDesc = string.Empty;
        private Brand _brand;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;

        #endregion

        #region Constructors

        public Wave()
        {}

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // Example: BGID 0, code W1, name "Wave 1" and an empty description give the type name,
            // then "0W1Wave 1", then the dates. Brand is left out, so two waves that differ only
            // in brand hash alike.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_bgID);
            builder.Append(_waveCode);
            builder.Append(_waveName);
            builder.Append(_waveDesc);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }


        #endregion

        #region Public Properties

        virtual public string WaveCode
        {
            get { return _waveCode; }
            set { _waveCode = value; }
        }

        virtual public string WaveName
        {
            get { return _waveName; }
            set { _waveName = value; }
        }

        virtual public string WaveDesc
        {
            get { return _waveDesc; }
            set { _waveDesc = value; }
        }
        #region Business Group
        virtual public int BGID
        {
            get { return _bgID; }
            set { _bgID = value; }
        }
        #endregion

        virtual public Brand Brand
        {
            get { return _brand; }
            set { _brand = value; }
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
