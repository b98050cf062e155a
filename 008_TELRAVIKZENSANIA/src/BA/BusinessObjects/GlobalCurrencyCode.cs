/*
 * Represents a currency-code row keyed by an int from BusinessBase, with code, language code, name
 * and version held in virtual properties and folded into a value-based hash.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalCurrencyCode : BusinessBase<int>
    {
        public GlobalCurrencyCode() { }


        #region Hibernate Methods

        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_currencyCode);
builder.Append(_languageCode);
builder.Append(_currencyName);
// Append(object) writes the array's ToString text, which is its type name rather than its bytes,
// or nothing when null, so differing version bytes do not change the hash.
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private string _currencyCode = string.Empty;
private string _languageCode = string.Empty;
private string _currencyName = string.Empty;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual string CurrencyCode
{
    get{ return _currencyCode; }
    set { _currencyCode = value; }
}
public virtual string LanguageCode
{
    get{ return _languageCode; }
    set { _languageCode = value; }
}
public virtual string CurrencyName
{
    get{ return _currencyName; }
    set { _currencyName = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
