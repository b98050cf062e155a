/*
 * Holds one resource's code, name, numeric type, description and URI, linked to a Privilege, a
 * parent Resource and a list of Menu objects. The hash code covers only the scalar fields and
 * version, so reassigning Privilege, ParentResource or BaMenus leaves it unchanged.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class Resource : BusinessBase<int> 
{
    #region Constructors
	public Resource()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // Text fields and the numeric type are joined without separators, so name "X1" with type 2
        // gives the same text as name "X" with type 12.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._resourceCode);
        
        hashString.Append( this._resourceName);
        
        hashString.Append( this._resourceType);
        
        hashString.Append( this._resourceDesc);
        
        hashString.Append( this._uRI);
        
        
        // A byte array is appended as its type name, so Version contributes only whether it is
        // null.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private string _resourceCode = string.Empty;
    private string _resourceName = string.Empty;
    private int _resourceType;
    private string _resourceDesc = string.Empty;
    private string _uRI = string.Empty;

    private byte[] _version;
    
    /// <summary>
    /// Exposed through the property named Privilege, which shares its name with the Privilege type.
    /// </summary>
    private Privilege _privilegePrivilege;

    
    private Resource _parentResource;

    /// <summary>
    /// Starts as an empty list, so BaMenus is non-null until a setter assigns null.
    /// </summary>
    private IList<Menu> _baMenus = new List<Menu>();
#endregion 
#region Properties
	    public virtual string ResourceCode
    {
        get { return _resourceCode; }
        set { _resourceCode = value; }
    }
    
            public virtual string ResourceName
    {
        get { return _resourceName; }
        set { _resourceName = value; }
    }
    
        public virtual int ResourceType
    {
        get { return _resourceType; }
        set { _resourceType = value; }
    }
    
            public virtual string ResourceDesc
    {
        get { return _resourceDesc; }
        set { _resourceDesc = value; }
    }
    
            public virtual string URI
    {
        get { return _uRI; }
        set { _uRI = value; }
    }
                                        
            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
            

    
    public virtual Privilege Privilege
    {
        get { return _privilegePrivilege; }
        set { _privilegePrivilege = value; }
    }

    
    public virtual Resource ParentResource
    {
        get { return _parentResource; }
        set { _parentResource = value; }
    }
				    public virtual IList<Menu> BaMenus
    {
        get { return _baMenus; }
        set { _baMenus = value; }
    }
    #endregion
}
}
