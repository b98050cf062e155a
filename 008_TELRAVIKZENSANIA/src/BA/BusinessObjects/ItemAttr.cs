/*
 * Extends Item with ten free-form string attributes and its own version array, and inherits all of
 * Item's fields, links and collections. It overrides Item's hash so that only the type name, the
 * attributes and its own version feed it.
 */
using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemAttr : Item
    {
        public ItemAttr() { }


        #region Hibernate Methods

        /// <summary>
        /// Item's code, bar code, type and dates are not part of this hash, so two objects with
        /// equal attribute values hash alike whatever Item fields they carry.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_attr1);
builder.Append(_attr2);
builder.Append(_attr3);
builder.Append(_attr4);
builder.Append(_attr5);
builder.Append(_attr6);
builder.Append(_attr7);
builder.Append(_attr8);
builder.Append(_attr9);
builder.Append(_attr10);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private string _attr1;
private string _attr2;
private string _attr3;
private string _attr4;
private string _attr5;
private string _attr6;
private string _attr7;
private string _attr8;
private string _attr9;
private string _attr10;
/// <summary>
/// Declares a second _version, and the Version property below has the same signature as Item's
/// without override, so it hides Item.Version: code holding an Item reference reads Item's field,
/// while code holding an ItemAttr reads this one.
/// </summary>
private byte[] _version;

        #endregion

        #region Public Properties

public virtual string Attr1
{
    get{ return _attr1; }
    set { _attr1 = value; }
}
public virtual string Attr2
{
    get{ return _attr2; }
    set { _attr2 = value; }
}
public virtual string Attr3
{
    get{ return _attr3; }
    set { _attr3 = value; }
}
public virtual string Attr4
{
    get{ return _attr4; }
    set { _attr4 = value; }
}
public virtual string Attr5
{
    get{ return _attr5; }
    set { _attr5 = value; }
}
public virtual string Attr6
{
    get{ return _attr6; }
    set { _attr6 = value; }
}
public virtual string Attr7
{
    get{ return _attr7; }
    set { _attr7 = value; }
}
public virtual string Attr8
{
    get{ return _attr8; }
    set { _attr8 = value; }
}
public virtual string Attr9
{
    get{ return _attr9; }
    set { _attr9 = value; }
}
public virtual string Attr10
{
    get{ return _attr10; }
    set { _attr10 = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}

        #endregion
    }
}
