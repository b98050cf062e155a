/*
 * Represents an industry-type row keyed by an int from BusinessBase, whose code, language code,
 * name and version sit in virtual properties and feed a value-based hash.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalIndustryTypeCode : BusinessBase<int>
    {
        public GlobalIndustryTypeCode() { }


        #region Hibernate Methods

        /// <summary>
        /// With IndustryTypeCode "A1", LanguageCode "en" and an empty name, the hashed text is the
        /// full type name, then "A1en", then the version text; there are no separators, so
        /// "A1"+"en" and "A"+"1en" produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_industryTypeCode);
builder.Append(_languageCode);
builder.Append(_industryTypeName);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private string _industryTypeCode = string.Empty;
private string _languageCode = string.Empty;
private string _industryTypeName = string.Empty;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual string IndustryTypeCode
{
    get{ return _industryTypeCode; }
    set { _industryTypeCode = value; }
}
public virtual string LanguageCode
{
    get{ return _languageCode; }
    set { _languageCode = value; }
}
public virtual string IndustryTypeName
{
    get{ return _industryTypeName; }
    set { _industryTypeName = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
