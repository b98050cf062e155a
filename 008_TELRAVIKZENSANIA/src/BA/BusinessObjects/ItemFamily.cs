/*
 * Represents a family row identified by value through FamilyCode, with a name, description, audit
 * users and dates, a version and a list of FamilyDetail children. Its hash comes from the scalar
 * fields and leaves out the users and the child list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class ItemFamily : BusinessBase<int>, ILogicIdentity
    {
        public ItemFamily() { }

#region ILogicIdentity Methods

/// <summary>
/// The single entry must equal the FamilyCode property name; renaming that property without
/// changing this string is not caught at compile time.
/// </summary>
public virtual string[] GetLogicIdentityPropertyNames()
{
    return new string[] { "FamilyCode" };
}

#endregion
        #region Hibernate Methods

        /// <summary>
        /// With FamilyCode "F1", FamilyName "Tools" and FamilyDesc null, the text after the type
        /// name begins "F1Tools", followed by the two dates in current-culture format and the
        /// version text.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_familyCode);
builder.Append(_familyName);
builder.Append(_familyDesc);
builder.Append(_createdDate);
builder.Append(_updatedDate);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

private string _familyCode = string.Empty;
private string _familyName = string.Empty;
private string _familyDesc;
private User _updatedUser;
private User _createdUser;
private DateTime _createdDate = DateTime.MinValue;
private DateTime _updatedDate = DateTime.MinValue;
private byte[] _version;
        /// <summary>
        /// Starts as an empty list, so BaFamilydetails is not null on a new family, and adding
        /// details does not change the hash.
        /// </summary>
        private IList<FamilyDetail> _baFamilydetails = new List<FamilyDetail>();
        #endregion

        #region Public Properties

public virtual string FamilyCode
{
    get{ return _familyCode; }
    set { _familyCode = value; }
}
public virtual string FamilyName
{
    get{ return _familyName; }
    set { _familyName = value; }
}
public virtual string FamilyDesc
{
    get{ return _familyDesc; }
    set { _familyDesc = value; }
}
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
        public virtual IList<FamilyDetail> BaFamilydetails
        {
            get { return _baFamilydetails; }
            set { _baFamilydetails = value; }
        }
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
        #endregion
    }
}
