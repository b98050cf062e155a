/*
 * Holds one unit-of-measure row for a standard item: the item id, a unit code, two decimal
 * factors, a base flag, a byte scale, comments, audit users and dates, and a version array.
 * GetHashCode hashes a text built from these scalars and leaves out the Id and both users, so the
 * hash changes whenever any of those fields is set.
 */
using System;

using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class StdItemUM : BusinessBase<int>
    {
        private Int32 _stdItemID;
        /// <summary>
        /// Both factors start at zero, and nothing here checks them against each other or against
        /// zero.
        /// </summary>
        private Decimal _factor1;
        private Decimal _factor2;
        private Byte _scale;
        private String _comments;
        private User _updatedUser;
        private User _createdUser;
        private Byte[] _version;
        /// <summary>
        /// UMCode and BaseFlag start as string.Empty, while Comments starts as null. Both states
        /// add nothing to the hash text.
        /// </summary>
        private System.String _uMCode = string.Empty;
        private System.String _baseFlag = string.Empty;
        private System.DateTime _createdDate = new DateTime();
        private System.DateTime _updatedDate = new DateTime();

        #region persistent property methods

        /// <summary>
        /// Concatenates the type name and the fields with no separator before hashing, so field
        /// values can run together, such as UMCode "KG" followed by a factor text "1".
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(this.GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_uMCode);
            // Decimal text keeps trailing zeros, so factors of 1.0m and 1.00m produce different
            // hash text although the numbers are equal.
            builder.Append(_factor1);
            builder.Append(_factor2);
            builder.Append(_baseFlag);
            // The byte is appended as its number text, so a scale of 2 adds "2". A byte can only
            // hold values from 0 to 255.
            builder.Append(_scale);
            builder.Append(_comments);
            builder.Append(_createdDate);
            builder.Append(_updatedDate);
            builder.Append(_version);
            return builder.ToString().GetHashCode();
        }

        public virtual System.Int32 StdItemID
        {
            get { return _stdItemID; }
            set { _stdItemID = value; }
        }

        public virtual System.String UMCode
        {
            get { return _uMCode; }
            set { _uMCode = value; }
        }

        public virtual System.Decimal Factor1
        {
            get { return _factor1; }
            set { _factor1 = value; }
        }

        public virtual System.Decimal Factor2
        {
            get { return _factor2; }
            set { _factor2 = value; }
        }

        /// <summary>
        /// Stored as free text. This class neither reads it nor checks that only one unit row per
        /// item has it set.
        /// </summary>
        public virtual System.String BaseFlag
        {
            get { return _baseFlag; }
            set { _baseFlag = value; }
        }

        public virtual System.Byte Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        public virtual System.String Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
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

        public virtual System.Byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion
    }
}
