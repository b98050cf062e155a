/*
 * Links one standard item, by its integer StdItemID, to one color code, together with a version
 * byte array and no audit fields. GetHashCode hashes the type name, item id, color code and
 * version text together.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class StdItemColor : BusinessBase<int>
    {
        #region Private Members

        private int _stdItemID;
        /// <summary>
        /// Starts empty rather than null, so on a new object the hash text is the type name
        /// followed by 0.
        /// </summary>
        private string _colorCode = string.Empty;
        private byte[] _version;

        #endregion

        #region Constructors

        public StdItemColor()
        { }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_colorCode);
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

        virtual public string ColorCode
        {
            get { return _colorCode; }
            set { _colorCode = value; }
        }

        virtual public byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
