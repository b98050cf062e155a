/*
 * Links an Entity to an Item, keeping created and updated users and dates, keyed by an int from
 * BusinessBase; it has no version array and no code of its own.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemCrossReference : BusinessBase<int>
    {
        public ItemCrossReference() { }


        #region Hibernate Methods

        /// <summary>
        /// Hashes only the type name and the two dates, so rows created and updated at the same
        /// times hash alike whatever their entity or item; both dates start at DateTime.MinValue.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_createdDate);
builder.Append(_updatedDate);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private User _updatedUser;
private User _createdUser;
private DateTime _createdDate = DateTime.MinValue;
private DateTime _updatedDate = DateTime.MinValue;
private Entity _entity;
private Item _itemItem;
        #endregion

        #region Public Properties

public virtual User UpdatedUser
{
    get{ return _updatedUser; }
    set { _updatedUser = value; }
}
public virtual User CreatedUser
{
    get{ return _createdUser; }
    set { _createdUser = value; }
}
public virtual DateTime CreatedDate
{
    get{ return _createdDate; }
    set { _createdDate = value; }
}
public virtual DateTime UpdatedDate
{
    get{ return _updatedDate; }
    set { _updatedDate = value; }
}
public virtual Entity Entity
{
    get{ return _entity; }
    set { _entity = value; }
}
/// <summary>
/// The type is written out in full, so it names the Item class in the BA namespace.
/// </summary>
public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item Item
{
    get{ return _itemItem; }
    set { _itemItem = value; }
}
        #endregion
    }
}
