/*
 * Represents a language row keyed by a string, not an int, from BusinessBase, with a name and a
 * version kept in virtual properties.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class GlobalLanguageCode : BusinessBase<string>
    {
        public GlobalLanguageCode() { }


        #region Hibernate Methods

        /// <summary>
        /// Hashes only the type name, the language name and the version text; the string key is not
        /// part of it, so two rows with the same name hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_languageName);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private string _languageName = string.Empty;
private byte[] _version;
        #endregion

        #region Public Properties

public virtual string LanguageName
{
    get{ return _languageName; }
    set { _languageName = value; }
}
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
