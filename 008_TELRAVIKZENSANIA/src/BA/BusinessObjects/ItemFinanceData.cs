/*
 * Holds finance settings for an item row: an entity id, optional StdItemID and ItemID, a cost
 * method, an optional planned cost price, a GLGroupCode, an optional TaxGroupCode, audit users and
 * dates, and a version. Related rows are referred to by plain numeric ids rather than object
 * references. The hash takes in every field except the two users.
 */
using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemFinanceData : BusinessBase<int>
    {
        public ItemFinanceData() { }


        #region Hibernate Methods

        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
// Unset nullable fields (StdItemID, ItemID, PlannedCostPrice, TaxGroupCode) add nothing to the
// text, while EntityID and CostMethod always add a number, 0 by default.
builder.Append(_entityID);
builder.Append(_stdItemID);
builder.Append(_itemID);
builder.Append(_costMethod);
builder.Append(_plannedCostPrice);
builder.Append(_gLGroupCode);
builder.Append(_createdDate);
builder.Append(_updatedDate);
builder.Append(_version);
// TaxGroupCode is appended after the version, so its digits end the text; with EntityID 3 and
// nothing else set, the text after the type name starts "30", from EntityID and CostMethod.
builder.Append(_taxGroupCode);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private int _entityID;
/// <summary>
/// StdItemID and ItemID may each be null; this class sets no rule that either one must be present.
/// </summary>
private Nullable<int> _stdItemID = null;
private Nullable<int> _itemID = null;
private int _costMethod;
private Nullable<decimal> _plannedCostPrice = null;
private string _gLGroupCode = string.Empty;
private User _createdUser;
private DateTime _createdDate = DateTime.MinValue;
private User _updatedUser;
private DateTime _updatedDate = DateTime.MinValue;
private byte[] _version;
private Nullable<int> _taxGroupCode = null;
        #endregion

        #region Public Properties

public virtual int EntityID
{
    get{ return _entityID; }
    set { _entityID = value; }
}
public virtual Nullable<int> StdItemID
{
    get{ return _stdItemID; }
    set { _stdItemID = value; }
}
public virtual Nullable<int> ItemID
{
    get{ return _itemID; }
    set { _itemID = value; }
}
public virtual int CostMethod
{
    get{ return _costMethod; }
    set { _costMethod = value; }
}
public virtual Nullable<decimal> PlannedCostPrice
{
    get{ return _plannedCostPrice; }
    set { _plannedCostPrice = value; }
}
public virtual string GLGroupCode
{
    get{ return _gLGroupCode; }
    set { _gLGroupCode = value; }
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
public virtual User UpdatedUser
{
    get{ return _updatedUser; }
    set { _updatedUser = value; }
}
public virtual DateTime UpdatedDate
{
    get{ return _updatedDate; }
    set { _updatedDate = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
public virtual Nullable<int> TaxGroupCode
{
    get{ return _taxGroupCode; }
    set { _taxGroupCode = value; }
}
        #endregion
    }
}
