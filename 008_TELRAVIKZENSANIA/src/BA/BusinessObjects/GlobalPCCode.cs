/*
 * Represents a row pairing an int code with a language code and a description, keyed by an int
 * from BusinessBase, with a value-based hash and a version array.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalPCCode : BusinessBase<int>
    {
        public GlobalPCCode() { }


        #region Hibernate Methods

        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
// The int code goes through Append(int), so its default of 0 adds the character "0" even when the
// code was never set.
builder.Append(_pCCode);
builder.Append(_languageCode);
builder.Append(_pCDesc);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private int _pCCode;
private string _languageCode = string.Empty;
/// <summary>
/// Starts null, unlike _languageCode, so callers reading PCDesc must allow for null.
/// </summary>
private string _pCDesc;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual int PCCode
{
    get{ return _pCCode; }
    set { _pCCode = value; }
}
public virtual string LanguageCode
{
    get{ return _languageCode; }
    set { _languageCode = value; }
}
public virtual string PCDesc
{
    get{ return _pCDesc; }
    set { _pCDesc = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
