/*
 * Records one ingredient line for a standard item, tied to it by the integer StdItemID. It holds
 * the ingredient text, a percentage, audit users and dates, and a version byte array. GetHashCode
 * combines the item id, ingredient, percentage, both dates and the version as text and hashes
 * that, leaving out the user references.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class StdItemIngredient : BusinessBase<int>
    {
        #region Private Members

        private int _stdItemID;
        private string _ingredient;
        /// <summary>
        /// Kept as free text, so no numeric range or format is enforced here: "35" and "35%" are
        /// both stored as given.
        /// </summary>
        private string _percentage;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;

        #endregion

        #region Constructors

        public StdItemIngredient()
        { }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // Values are appended with no separator. Ingredient "Cotton" with percentage "5" and
            // ingredient "Cotton5" with an empty percentage therefore give the same text for the
            // same item and dates.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_ingredient);
            builder.Append(_percentage);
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

        virtual public string Ingredient
        {
            get { return _ingredient; }
            set { _ingredient = value; }
        }

        virtual public string Percentage
        {
            get { return _percentage; }
            set { _percentage = value; }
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
