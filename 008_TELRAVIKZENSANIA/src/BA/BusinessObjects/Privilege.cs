/*
 * Holds one privilege as plain settable fields, plus a parent privilege and lists of linked
 * resources and roles, and derives a hash code from its scalar fields only.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class Privilege : BusinessBase<int> 
{
    #region Constructors
	public Privilege()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // The hash text joins the fields with no separators, so code "P1" with type 23 and code
        // "P12" with type 3 both end in "P123" and hash alike; a null code or name appends nothing
        // and hashes like an empty one.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._privilegeCode);
        hashString.Append( this._privilegeType);
        
        hashString.Append( this._privilegeName);
        
        
        // Append takes the byte array as an object and writes its type name, so the hash depends
        // on Version only through whether it is null, not on its bytes.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private string _privilegeCode;
    private int _privilegeType;

    private string _privilegeName = string.Empty;

															
    
    private Privilege _parentPrivPrivilege;

    /// <summary>
    /// Both lists start empty, so their getters return non-null until a setter assigns null.
    /// </summary>
    private IList<Resource> _baResources = new List<Resource>();

    private IList<Role> _baRoles = new List<Role>();

    private byte[] _version;
#endregion 
#region Properties
	    public virtual string PrivilegeCode
    {
        get { return _privilegeCode; }
        set { _privilegeCode = value; }
    }
    
        public virtual int PrivilegeType
    {
        get { return _privilegeType; }
        set { _privilegeType = value; }
    }
    
            public virtual string PrivilegeName
    {
        get { return _privilegeName; }
        set { _privilegeName = value; }
    }
                                        
            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
            

    
    public virtual Privilege ParentPrivPrivilege
    {
        get { return _parentPrivPrivilege; }
        set { _parentPrivPrivilege = value; }
    }
				    public virtual IList<Resource> BaResources
    {
        get { return _baResources; }
        set { _baResources = value; }
    }
    
        public virtual IList<Role> BaRoles
    {
        get { return _baRoles; }
        set { _baRoles = value; }
    }
    #endregion
}
}
