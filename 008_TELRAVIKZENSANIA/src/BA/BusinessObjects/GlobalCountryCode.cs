/*
 * Holds one country-code row as a serializable entity with an int key from BusinessBase: four
 * strings and a version byte array, each behind a plain virtual property, plus a hash built from
 * their current values.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalCountryCode : BusinessBase<int>
    {
        public GlobalCountryCode() { }


        #region Hibernate Methods

        /// <summary>
        /// Joins the full type name and the field values with no separator and hashes that text;
        /// null strings add nothing, so null and empty hash alike, and the result changes whenever
        /// any of these properties is set.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_countryCode);
builder.Append(_languageCode);
builder.Append(_countryName);
builder.Append(_fullName);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables


private string _countryCode = string.Empty;
private string _languageCode = string.Empty;
private string _countryName = string.Empty;
private string _fullName;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual string CountryCode
{
    get{ return _countryCode; }
    set { _countryCode = value; }
}
public virtual string LanguageCode
{
    get{ return _languageCode; }
    set { _languageCode = value; }
}
public virtual string CountryName
{
    get{ return _countryName; }
    set { _countryName = value; }
}
public virtual string FullName
{
    get{ return _fullName; }
    set { _fullName = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
