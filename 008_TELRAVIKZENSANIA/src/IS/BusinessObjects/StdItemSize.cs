/*
 * Links one standard item, by its integer StdItemID, to one size code, together with a version
 * byte array. It has the same shape as StdItemColor, with SizeCode in place of ColorCode.
 * GetHashCode hashes the type name, item id, size code and version text.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class StdItemSize : BusinessBase<int>
    {
        #region Private Members

        private int _stdItemID;
        /// <summary>
        /// Starts empty rather than null, so SizeCode is not null on a new object.
        /// </summary>
        private string _sizeCode = string.Empty;
        private byte[] _version;

        #endregion

        #region Constructors

        public StdItemSize()
        { }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_sizeCode);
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

        virtual public string SizeCode
        {
            get { return _sizeCode; }
            set { _sizeCode = value; }
        }

        virtual public byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
