/*
 * Holds a tax category row. It has a code, name, description, rate and an included-in-price flag
 * kept as text, along with audit fields, a BG entity reference and the list of TaxAssignment rows
 * under it. Besides the int key, it declares TaxCategoryCode as its logical identity through
 * ILogicIdentity. TaxCategoryManager.GetByBGID finds categories by the Id of the BG entity.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
	[Serializable]
	public class TaxCategory : BusinessBase<int>, ILogicIdentity
    {	
    	#region Fields
    	
    	private string _taxCategoryCode;
    	private string _taxCategoryName;
    	private string _taxCategoryDesc;
    	/// <summary>
    	/// A decimal keeps the rate exact. Its scale also shows in the hash text, so 0.1 and 0.10
    	/// produce different text.
    	/// </summary>
    	private decimal _taxRate;
    	private string _isIncludedInPrice;
    	private User _createdUser;
    	private User _updatedUser;
    	private byte[] _version;
    	private Entity _bGEntity;
    	private DateTime _createdDate = default(DateTime);
    	private DateTime _updatedDate = default(DateTime);
    	
    	#endregion // Fields
    	
        #region Constructor
        
        public TaxCategory()
        {
		}
        
    	#endregion // Constructor
    	
    	#region Equals and HashCode
    	
    	/// <summary>
    	/// Joins the type name and the scalar fields into one string and hashes it. Users, BGEntity
    	/// and TaxAssignments are left out, and Version adds only its type name, not its bytes.
    	/// </summary>
    	public override int GetHashCode()
    	{
    		StringBuilder stringHashCodeBuilder = new StringBuilder();
    		
    		stringHashCodeBuilder.Append(GetType().FullName);
    		stringHashCodeBuilder.Append(_taxCategoryCode);
    		stringHashCodeBuilder.Append(_taxCategoryName);
    		stringHashCodeBuilder.Append(_taxCategoryDesc);
    		stringHashCodeBuilder.Append(_taxRate);
    		stringHashCodeBuilder.Append(_isIncludedInPrice);
    		stringHashCodeBuilder.Append(_createdDate);
    		stringHashCodeBuilder.Append(_updatedDate);
    		stringHashCodeBuilder.Append(_version);
    		
    		return stringHashCodeBuilder.ToString().GetHashCode();
    	}
    	
    	#endregion // Equals and HashCode
    	
        #region ILogicIdentity Members

		/// <summary>
		/// Returns property names as strings, so renaming TaxCategoryCode means changing this
		/// literal too. Each call returns a new array.
		/// </summary>
		public virtual String[] GetLogicIdentityPropertyNames()
		{
			return new String[] {
				"TaxCategoryCode"
			};
		}
        #endregion
    	
    	#region Public Properties
		virtual public string TaxCategoryCode
    	{
    		get{ return _taxCategoryCode;}
    		set{ _taxCategoryCode = value;}
    	}

		virtual public string TaxCategoryName
    	{
    		get{ return _taxCategoryName;}
    		set{ _taxCategoryName = value;}
    	}

		virtual public string TaxCategoryDesc
    	{
    		get{ return _taxCategoryDesc;}
    		set{ _taxCategoryDesc = value;}
    	}

		virtual public decimal TaxRate
    	{
    		get{ return _taxRate;}
    		set{ _taxRate = value;}
    	}

		virtual public string IsIncludedInPrice
    	{
    		get{ return _isIncludedInPrice;}
    		set{ _isIncludedInPrice = value;}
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

        virtual public Entity BGEntity
    	{
    		get{ return _bGEntity;}
    		set{ _bGEntity = value;}
    	}
    	
    	/// <summary>
    	/// Starts as an empty list, so a new category can take assignments without a null check.
    	/// The setter can still replace it with any list, including null.
    	/// </summary>
    	private IList<TaxAssignment> _taxAssignments = new List<TaxAssignment>();
    	virtual public IList<TaxAssignment> TaxAssignments
    	{
    		get{ return _taxAssignments;}
    		set{ _taxAssignments = value;}
    	}

    	#endregion // Public Properties
    }
}
