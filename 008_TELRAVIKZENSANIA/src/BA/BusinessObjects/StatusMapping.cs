/*
 * Pairs a numeric status code with a numeric document type code and derives a hash code from both
 * plus the version.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class StatusMapping : BusinessBase<int> 
{
    #region Constructors
	public StatusMapping()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // The two numbers are joined without a separator, so status 1 with doc type 23 and status
        // 12 with doc type 3 both yield "123" after the type name and hash alike.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._statusCode);
                
        hashString.Append( this._docTypeCode);
                
        // Version adds only its array type name, or nothing when null, never its bytes.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private int _statusCode;
    private int _docTypeCode;

    private byte[] _version;
#endregion 
#region Properties
	    public virtual int StatusCode
    {
        get { return _statusCode; }
        set { _statusCode = value; }
    }
    
        public virtual int DocTypeCode
    {
        get { return _docTypeCode; }
        set { _docTypeCode = value; }
    }
                                        
            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
            #endregion
}
}
