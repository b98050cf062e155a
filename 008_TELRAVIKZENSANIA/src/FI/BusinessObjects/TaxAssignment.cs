/*
 * Holds a tax assignment row with an int key that links a legal entity and an item tax group code,
 * plus an optional BP tax group code, to a TaxCategory. It also carries audit users and dates and
 * a byte-array Version. TaxCategory.TaxAssignments and TaxAssignmentManager.GetByTaxCategoryID
 * reach these rows from the category side.
 */
using System;
using System.Text;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
	[Serializable]
	public class TaxAssignment : BusinessBase<int>
    {	
    	#region Fields
    	
    	private int _legalEntityID;
    	private int _itemTaxGroupCode;
    	private string _comments;
    	private User _createdUser;
    	private User _updatedUser;
    	private byte[] _version;
    	private TaxCategory _taxCategory;
    	/// <summary>
    	/// Null means no BP tax group code; in that case nothing is added to the hash text.
    	/// </summary>
    	private int? _bPTaxGroupCode = null;
    	private DateTime _createdDate = default(DateTime);
    	private DateTime _updatedDate = default(DateTime);
    	
    	#endregion // Fields
    	
        #region Constructor
        
        public TaxAssignment()
        {
		}
        
    	#endregion // Constructor
    	
    	#region Equals and HashCode
    	
    	/// <summary>
    	/// Hashes the type name with the scalar fields. The users and the TaxCategory are left out,
    	/// so reassigning them keeps the hash unchanged. Appending the Version array adds its type
    	/// name rather than its bytes, so rows that differ only in Version hash alike.
    	/// </summary>
    	public override int GetHashCode()
    	{
    		StringBuilder stringHashCodeBuilder = new StringBuilder();
    		
    		stringHashCodeBuilder.Append(GetType().FullName);
    		stringHashCodeBuilder.Append(_legalEntityID);
    		stringHashCodeBuilder.Append(_itemTaxGroupCode);
    		stringHashCodeBuilder.Append(_bPTaxGroupCode);
    		stringHashCodeBuilder.Append(_comments);
    		stringHashCodeBuilder.Append(_createdDate);
    		stringHashCodeBuilder.Append(_updatedDate);
    		stringHashCodeBuilder.Append(_version);
    		
    		return stringHashCodeBuilder.ToString().GetHashCode();
    	}
    	
    	#endregion // Equals and HashCode
    	
    	#region Public Properties
		virtual public int LegalEntityID
    	{
    		get{ return _legalEntityID;}
    		set{ _legalEntityID = value;}
    	}

		virtual public int ItemTaxGroupCode
    	{
    		get{ return _itemTaxGroupCode;}
    		set{ _itemTaxGroupCode = value;}
    	}

		virtual public int? BPTaxGroupCode
    	{
    		get{ return _bPTaxGroupCode;}
    		set{ _bPTaxGroupCode = value;}
    	}

		virtual public string Comments
    	{
    		get{ return _comments;}
    		set{ _comments = value;}
    	}

        virtual public User CreatedUser
    	{
    		get{ return _createdUser;}
    		set{ _createdUser = value;}
    	}

        virtual public User UpdatedUser
    	{
    		get{ return _updatedUser;}
    		set{ _updatedUser = value;}
    	}

		virtual public DateTime CreatedDate
    	{
    		get{ return _createdDate;}
    		set{ _createdDate = value;}
    	}

		virtual public DateTime UpdatedDate
    	{
    		get{ return _updatedDate;}
    		set{ _updatedDate = value;}
    	}

		virtual public byte[] Version
    	{
    		get{ return _version;}
    		set{ _version = value;}
    	}

        /// <summary>
        /// The owning category; TaxAssignmentManager.GetByTaxCategoryID filters on this
        /// association's Id.
        /// </summary>
        virtual public TaxCategory TaxCategory
    	{
    		get{ return _taxCategory;}
    		set{ _taxCategory = value;}
    	}

    	#endregion // Public Properties
    }
}
