/*
 * Represents a person's first name, last name, middle initial and int status, linked to an Entity
 * and keyed by an int from BusinessBase.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class Individual : BusinessBase<int>
    {
        public Individual() { }


        #region Hibernate Methods

        /// <summary>
        /// Hashes the type name, the three name strings and the status, leaving out the linked
        /// Entity, so pointing Entity elsewhere does not change the hash. With FirstName "Ann",
        /// LastName null, MiddleInitial "B" and Status 2, the text ends in "AnnB2".
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_firstName);
builder.Append(_lastName);
builder.Append(_middleInitial);
builder.Append(_status);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables


private string _firstName;
private string _lastName;
private string _middleInitial;
private int _status;
private Entity _entity;
        #endregion

        #region Public Properties

public virtual string FirstName
{
    get{ return _firstName; }
    set { _firstName = value; }
}
public virtual string LastName
{
    get{ return _lastName; }
    set { _lastName = value; }
}
public virtual string MiddleInitial
{
    get{ return _middleInitial; }
    set { _middleInitial = value; }
}
public virtual int Status
{
    get{ return _status; }
    set { _status = value; }
}
public virtual Entity Entity
{
    get{ return _entity; }
    set { _entity = value; }
}
        #endregion
    }
}
