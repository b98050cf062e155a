/*
 * Describes a row with a code, language, name, description, int type, string base marker, decimal
 * factor, audit users and dates, and a version, keyed by an int. It implements ILogicIdentity by
 * naming LanguageCode and UMCode as the properties that identify a row by value. Its hash covers
 * most fields but leaves out the two User references.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalUMCode : BusinessBase<int>, ILogicIdentity
    {
        public GlobalUMCode() { }

#region ILogicIdentity Methods

/// <summary>
/// Builds a new array on each call, so callers may change it freely; the strings must match the
/// LanguageCode and UMCode property names exactly, because nothing checks them at compile time.
/// </summary>
public virtual string[] GetLogicIdentityPropertyNames()
{
    return new string[] { "LanguageCode", "UMCode" };
}

#endregion
        #region Hibernate Methods

        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_uMCode);
builder.Append(_languageCode);
builder.Append(_uMName);
builder.Append(_uMDesc);
builder.Append(_uMType);
// _isBase is a string and _factor a decimal; Append formats the decimal with the current culture,
// so 1.5 may become "1,5" and the hash can differ between cultures.
builder.Append(_isBase);
builder.Append(_factor);
// Both dates default to DateTime.MinValue and are appended as culture-formatted text; the created
// and updated users are not part of the hash.
builder.Append(_createdDate);
builder.Append(_updatedDate);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private string _uMCode = string.Empty;
private string _languageCode = string.Empty;
private string _uMName;
private string _uMDesc;
private int _uMType;
private string _isBase;
private decimal _factor;
private User _createdUser;
private DateTime _createdDate = DateTime.MinValue;
private User _updatedUser;
private DateTime _updatedDate = DateTime.MinValue;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual string UMCode
{
    get{ return _uMCode; }
    set { _uMCode = value; }
}
public virtual string LanguageCode
{
    get{ return _languageCode; }
    set { _languageCode = value; }
}
public virtual string UMName
{
    get{ return _uMName; }
    set { _uMName = value; }
}
public virtual string UMDesc
{
    get{ return _uMDesc; }
    set { _uMDesc = value; }
}
public virtual int UMType
{
    get{ return _uMType; }
    set { _uMType = value; }
}
public virtual string IsBase
{
    get{ return _isBase; }
    set { _isBase = value; }
}
public virtual decimal Factor
{
    get{ return _factor; }
    set { _factor = value; }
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
        #endregion
    }
}
