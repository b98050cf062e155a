/*
 * Stores one technical requirement line for a standard item, tied to it by the integer StdItemID
 * and ordered by SortNo. It holds a position, an edge, a description and comments, along with
 * audit users and dates and a version byte array. All of its text fields start as null.
 * GetHashCode joins the item id, the sort number, the four texts, both dates and the version into
 * one string and hashes it.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    [Serializable]
    public class StdItemTechnicsReq : BusinessBase<int>
    {
        #region Private Members

        private int _stdItemID;
        /// <summary>
        /// A plain integer that starts at 0. Nothing here keeps the numbers unique within an item,
        /// so two lines can share one.
        /// </summary>
        private int _sortNo;
        private string _posiotion;
        private string _edge;
        private string _technicsDesc;
        private string _comments;
        private User _createdUser;
        private User _updatedUser;
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        private byte[] _version;

        #endregion

        #region Constructors

        public StdItemTechnicsReq()
        { }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // The item id and sort number are written side by side. Item 7 with sort 21 and item
            // 72 with sort 1 both give 721 after the type name, so they hash alike when the other
            // fields match.
            var builder = new StringBuilder();
            builder.Append(GetType().FullName);
            builder.Append(_stdItemID);
            builder.Append(_sortNo);
            builder.Append(_posiotion);
            builder.Append(_edge);
            builder.Append(_technicsDesc);
            builder.Append(_comments);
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

        virtual public int SortNo
        {
            get { return _sortNo; }
            set { _sortNo = value; }
        }

        virtual public string Posiotion
        {
            get { return _posiotion; }
            set { _posiotion = value; }
        }

        virtual public string Edge
        {
            get { return _edge; }
            set { _edge = value; }
        }

        virtual public string TechnicsDesc
        {
            get { return _technicsDesc; }
            set { _technicsDesc = value; }
        }

        virtual public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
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
