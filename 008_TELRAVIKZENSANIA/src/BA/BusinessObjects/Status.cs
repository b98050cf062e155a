/*
 * Holds one status's numeric code, name, description and language code, and derives a hash code
 * from all of them plus the version.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class Status : BusinessBase<int> 
{
    #region Constructors
	public Status()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // The code is appended as decimal text right before the name, so code 1 with name "2A" and
        // code 12 with name "A" both give "12A"; a null description or language code appends
        // nothing, like an empty string.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._statusCode);
        
        hashString.Append( this._statusName);
        
        hashString.Append( this._statusDesc);
        
        hashString.Append( this._languageCode);
        
        
        // Version is appended as its array type name, so only whether it is null changes the hash.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private int _statusCode;
    private string _statusName = string.Empty;
    private string _statusDesc;
    private string _languageCode;

    private byte[] _version;
#endregion 
#region Properties
	    public virtual int StatusCode
    {
        get { return _statusCode; }
        set { _statusCode = value; }
    }
    
            public virtual string StatusName
    {
        get { return _statusName; }
        set { _statusName = value; }
    }
    
            public virtual string StatusDesc
    {
        get { return _statusDesc; }
        set { _statusDesc = value; }
    }
    
            public virtual string LanguageCode
    {
        get { return _languageCode; }
        set { _languageCode = value; }
    }
                                        
            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
            #endregion
}
}
