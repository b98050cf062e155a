/*
 * Represents a row holding an int code, a language code and a description, keyed by an int from
 * BusinessBase, whose values and version feed a value-based hash.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalPRCode : BusinessBase<int>
    {
        public GlobalPRCode() { }


        #region Hibernate Methods

        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
// Appended as a number, so an unset code still adds "0"; for PRCode 7 and LanguageCode "en" the
// text after the type name begins "7en".
builder.Append(_pRCode);
builder.Append(_languageCode);
builder.Append(_pRDesc);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private int _pRCode;
private string _languageCode = string.Empty;
/// <summary>
/// Left null by default, so PRDesc can be null on a new object, while LanguageCode starts empty.
/// </summary>
private string _pRDesc;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual int PRCode
{
    get{ return _pRCode; }
    set { _pRCode = value; }
}
public virtual string LanguageCode
{
    get{ return _languageCode; }
    set { _languageCode = value; }
}
public virtual string PRDesc
{
    get{ return _pRDesc; }
    set { _pRDesc = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
