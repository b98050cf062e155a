/*
 * Holds one region's region, country and language codes and its name, and derives a hash code from
 * all of them plus the version.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class Region : BusinessBase<int> 
{
    #region Constructors
	public Region()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // Codes and name are concatenated without separators after the type name, so region "A"
        // with country "BC" and region "AB" with country "C" give the same text; a null RegionName
        // appends nothing, the same as an empty one.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._regionCode);
        
        hashString.Append( this._countryCode);
        
        hashString.Append( this._languageCode);
        
        hashString.Append( this._regionName);
        
        
        // Version is appended as its array type name, so its bytes never alter the hash; only null
        // versus non-null does.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private string _regionCode = string.Empty;
    private string _countryCode = string.Empty;
    private string _languageCode = string.Empty;
    private string _regionName;

    private byte[] _version;
#endregion 
#region Properties
	    public virtual string RegionCode
    {
        get { return _regionCode; }
        set { _regionCode = value; }
    }
    
            public virtual string CountryCode
    {
        get { return _countryCode; }
        set { _countryCode = value; }
    }
    
            public virtual string LanguageCode
    {
        get { return _languageCode; }
        set { _languageCode = value; }
    }
    
            public virtual string RegionName
    {
        get { return _regionName; }
        set { _regionName = value; }
    }
                                        
            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
            #endregion
}
}
