/*
 * Holds one role's code, name, description, status and creation and update stamps, links to the
 * creating and updating users and to an Entity, and a list of Privilege objects. Its hash code
 * comes from the scalar fields and the version and leaves every link and the list out, so
 * attaching privileges or users does not change it.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class Role : BusinessBase<int> 
{
    #region Constructors
	public Role()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // Fields go into the text with no separators, so description "R1" with status 5 and
        // description "R" with status 15 both give "R15" at that point.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._roleCode);
        
        hashString.Append( this._roleName);
        
        hashString.Append( this._roleDesc);
        
        hashString.Append( this._status);
        
        // Both dates are written with DateTime.ToString under the current culture, so the hash
        // text for the same role can differ between cultures.
        hashString.Append( this._createdDate);
        
        hashString.Append( this._updatedDate);
        
        
        // Version, a byte array, is appended as its type name, so its contents never affect the
        // hash.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private string _roleCode = string.Empty;
    private string _roleName = string.Empty;
    private string _roleDesc = string.Empty;
    private int _status;
    /// <summary>
    /// Both dates default to DateTime.MinValue until assigned.
    /// </summary>
    private DateTime _createdDate = new DateTime();
    private DateTime _updatedDate = new DateTime();
                                                                
    private User _createdUser;

    private Entity _entity;
    
    private User _updatedUser;

    private byte[] _version;

    /// <summary>
    /// Starts as an empty list, so BaPrivileges is non-null until a setter assigns null.
    /// </summary>
    private IList<Privilege> _baPrivileges = new List<Privilege>();
#endregion 
#region Properties
	    public virtual string RoleCode
    {
        get { return _roleCode; }
        set { _roleCode = value; }
    }
    
            public virtual string RoleName
    {
        get { return _roleName; }
        set { _roleName = value; }
    }
    
            public virtual string RoleDesc
    {
        get { return _roleDesc; }
        set { _roleDesc = value; }
    }
    
        public virtual int Status
    {
        get { return _status; }
        set { _status = value; }
    }
    
            public virtual DateTime CreatedDate
    {
        get { return _createdDate; }
        set { _createdDate = value; }
    }
    
            public virtual DateTime UpdatedDate
    {
        get { return _updatedDate; }
        set { _updatedDate = value; }
    }
                                        

    
    public virtual User CreatedUser
    {
        get { return _createdUser; }
        set { _createdUser = value; }
    }

    
    public virtual Entity Entity
    {
        get { return _entity; }
        set { _entity = value; }
    }

    
    public virtual User UpdatedUser
    {
        get { return _updatedUser; }
        set { _updatedUser = value; }
    }

            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
    
        public virtual IList<Privilege> BaPrivileges
    {
        get { return _baPrivileges; }
        set { _baPrivileges = value; }
    }
    #endregion
}
}
