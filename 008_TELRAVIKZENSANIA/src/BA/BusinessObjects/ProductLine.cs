/*
 * Holds one product line's brand, codes, descriptive text, status, creation and update stamps,
 * theme number and the users who created and last updated it. Its hash code is built from a subset
 * of the scalar fields, and through ILogicIdentity it names BGID and ProdLineCode as its logical
 * identity.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{   using System;
using System.Text;	                                                                            
using TELRAVIK.Framework.DataAccess;

[Serializable]

public class ProductLine : BusinessBase<int>, ILogicIdentity
{
    #region Constructors
	public ProductLine()
    {
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // Fields are appended as text in a fixed order with no separators, so BGID 1 with BrandID
        // 23 and BGID 12 with BrandID 3 give the same string; ThemeID and both User links are left
        // out, so changing them leaves the hash as it was.
        StringBuilder hashString = new StringBuilder();
        hashString.Append(GetType().FullName);
        
        hashString.Append( this._bGID);
        
        hashString.Append( this._brandID);
        
        hashString.Append( this._prodLineCode);
        
        hashString.Append( this._prodLineName);
        
        hashString.Append( this._prodLineDesc);
        
        hashString.Append( this._uMCode);
        
        hashString.Append( this._status);
        
        // DateTime values are appended through ToString under the current culture, so the same
        // dates can give different hash text under different cultures.
        hashString.Append( this._createdDate);
        
        hashString.Append( this._updatedDate);
        
        
        // The byte array Version is written as its type name, so only null versus non-null affects
        // the hash.
        hashString.Append( this._version);        
        return hashString.ToString().GetHashCode();
    }
	#endregion
#region AssociationFields
    private int _bGID;
    private int _brandID;
    private string _prodLineCode = string.Empty;
    private string _prodLineName = string.Empty;
    private string _prodLineDesc;
    private string _uMCode = string.Empty;
    private int _status;
    /// <summary>
    /// new DateTime() is DateTime.MinValue, so both dates hold that value until set.
    /// </summary>
    private DateTime _createdDate = new DateTime();
    private DateTime _updatedDate = new DateTime();
    private int _themeID;
                                                                
    
    private User _updatedUser;

    private User _createdUser;

    private byte[] _version;
#endregion 
#region Properties
	    public virtual int BGID
    {
        get { return _bGID; }
        set { _bGID = value; }
    }
    
        public virtual int BrandID
    {
        get { return _brandID; }
        set { _brandID = value; }
    }
    
            public virtual string ProdLineCode
    {
        get { return _prodLineCode; }
        set { _prodLineCode = value; }
    }
    
            public virtual string ProdLineName
    {
        get { return _prodLineName; }
        set { _prodLineName = value; }
    }
    
            public virtual string ProdLineDesc
    {
        get { return _prodLineDesc; }
        set { _prodLineDesc = value; }
    }
    
            public virtual string UMCode
    {
        get { return _uMCode; }
        set { _uMCode = value; }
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
    
        public virtual int ThemeID
    {
        get { return _themeID; }
        set { _themeID = value; }
    }
    

    
    public virtual User UpdatedUser
    {
        get { return _updatedUser; }
        set { _updatedUser = value; }
    }

    
    public virtual User CreatedUser
    {
        get { return _createdUser; }
        set { _createdUser = value; }
    }

            public virtual byte[] Version
    {
        get { return _version; }
        set { _version = value; }
    }
            #endregion
    //ILogicIdentiy
    public virtual string[] GetLogicIdentityPropertyNames()
    {
        // A new array is built on each call, so a caller that changes it affects no other caller;
        // the strings spell the BGID and ProdLineCode property names, so renaming either property
        // leaves them stale.
        return new string[]{"BGID","ProdLineCode"};
    }

}
}
