/*
 * Holds one PR row with an int key. It has a code, purchase method, reason type, dates, status and
 * comments, along with links to entities, a department, an employee and a PR type. It also carries
 * audit users and dates, a byte-array Version, and two child lists of PRDetail and PurchasePlan
 * rows. GetHashCode reads only the scalar fields, so the linked objects and the lists never affect
 * it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	[Serializable]
	public class PR : BusinessBase<int>
    {	
    	#region Fields
    	
    	private int _purchaseMethod;
    	private string _referenceNo;
    	private int _pRReasonType;
    	private string _comments;
    	private int _status;
    	private User _updatedUser;
    	private User _createdUser;
    	private byte[] _version;
    	private Entity _buyerEntity;
    	private Entity _entity;
    	private Entity _purchaseEntity;
    	private Entity _shipToEntity;
    	private Department _pRDeptDepartment;
    	private Employee _pREmployee;
    	private PRType _pRType;
    	/// <summary>
    	/// Unlike the other strings, this one starts non-null, so string operations on the PRCode
    	/// of a new PR need no null check.
    	/// </summary>
    	private string _pRCode = string.Empty;
    	/// <summary>
    	/// DocumentDate holds DateTime.MinValue until set, while RequestDate uses null for the same
    	/// case.
    	/// </summary>
    	private DateTime _documentDate = default(DateTime);
    	private DateTime? _requestDate = null;
    	private DateTime _createdDate = default(DateTime);
    	private DateTime _updatedDate = default(DateTime);
    	
    	#endregion // Fields
    	
        #region Constructor
        
        public PR()
        {
		}
        
    	#endregion // Constructor
    	
    	#region Equals and HashCode
    	
    	/// <summary>
    	/// Joins the type name and the eleven scalar fields into one string and hashes it. Values
    	/// run together without separators, and a null RequestDate, ReferenceNo or Comments adds
    	/// nothing. Version contributes only its type name, not its bytes. Because the hash follows
    	/// mutable fields, a PR must not change while it is held in a hashed set or used as a
    	/// dictionary key.
    	/// </summary>
    	public override int GetHashCode()
    	{
    		StringBuilder stringHashCodeBuilder = new StringBuilder();
    		
    		stringHashCodeBuilder.Append(GetType().FullName);
    		stringHashCodeBuilder.Append(_pRCode);
    		stringHashCodeBuilder.Append(_purchaseMethod);
    		stringHashCodeBuilder.Append(_referenceNo);
    		stringHashCodeBuilder.Append(_pRReasonType);
    		stringHashCodeBuilder.Append(_documentDate);
    		stringHashCodeBuilder.Append(_requestDate);
    		stringHashCodeBuilder.Append(_comments);
    		stringHashCodeBuilder.Append(_status);
    		stringHashCodeBuilder.Append(_createdDate);
    		stringHashCodeBuilder.Append(_updatedDate);
    		stringHashCodeBuilder.Append(_version);
    		
    		return stringHashCodeBuilder.ToString().GetHashCode();
    	}
    	
    	#endregion // Equals and HashCode
    	
    	#region Public Properties
		virtual public string PRCode
    	{
    		get{ return _pRCode;}
    		set{ _pRCode = value;}
    	}

		virtual public int PurchaseMethod
    	{
    		get{ return _purchaseMethod;}
    		set{ _purchaseMethod = value;}
    	}

		virtual public string ReferenceNo
    	{
    		get{ return _referenceNo;}
    		set{ _referenceNo = value;}
    	}

		virtual public int PRReasonType
    	{
    		get{ return _pRReasonType;}
    		set{ _pRReasonType = value;}
    	}

		virtual public DateTime DocumentDate
    	{
    		get{ return _documentDate;}
    		set{ _documentDate = value;}
    	}

		virtual public DateTime? RequestDate
    	{
    		get{ return _requestDate;}
    		set{ _requestDate = value;}
    	}

		virtual public string Comments
    	{
    		get{ return _comments;}
    		set{ _comments = value;}
    	}

		virtual public int Status
    	{
    		get{ return _status;}
    		set{ _status = value;}
    	}

        virtual public User UpdatedUser
    	{
    		get{ return _updatedUser;}
    		set{ _updatedUser = value;}
    	}

        virtual public User CreatedUser
    	{
    		get{ return _createdUser;}
    		set{ _createdUser = value;}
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

        virtual public Entity BuyerEntity
    	{
    		get{ return _buyerEntity;}
    		set{ _buyerEntity = value;}
    	}

        virtual public Entity Entity
    	{
    		get{ return _entity;}
    		set{ _entity = value;}
    	}

        virtual public Entity PurchaseEntity
    	{
    		get{ return _purchaseEntity;}
    		set{ _purchaseEntity = value;}
    	}

        virtual public Entity ShipToEntity
    	{
    		get{ return _shipToEntity;}
    		set{ _shipToEntity = value;}
    	}

        virtual public Department PRDeptDepartment
    	{
    		get{ return _pRDeptDepartment;}
    		set{ _pRDeptDepartment = value;}
    	}

        virtual public Employee PREmployee
    	{
    		get{ return _pREmployee;}
    		set{ _pREmployee = value;}
    	}

        virtual public PRType PRType
    	{
    		get{ return _pRType;}
    		set{ _pRType = value;}
    	}
    	
    	/// <summary>
    	/// Starts as an empty list, so details can be added to a new PR directly. The setter
    	/// replaces the whole list rather than merging into it.
    	/// </summary>
    	private IList<PRDetail> _pRDetails = new List<PRDetail>();
    	virtual public IList<PRDetail> PRDetails
    	{
    		get{ return _pRDetails;}
    		set{ _pRDetails = value;}
    	}

    	/// <summary>
    	/// Follows the same pattern as PRDetails: empty at construction and replaceable through the
    	/// setter.
    	/// </summary>
    	private IList<PurchasePlan> _purchasePlans = new List<PurchasePlan>();
    	virtual public IList<PurchasePlan> PurchasePlans
    	{
    		get{ return _purchasePlans;}
    		set{ _purchasePlans = value;}
    	}

    	#endregion // Public Properties
    }
}
