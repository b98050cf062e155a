/*
 * Holds one entity record as plain settable state: codes, names, numeric type and status values,
 * audit stamps, four references to other Entity objects, two User references and many lists of
 * related objects. Every property is virtual and only reads or writes its backing field, with no
 * checks. GetLogicIdentityPropertyNames names EntityCode as the identifying property, while
 * GetHashCode builds its value from the scalar fields alone. The related lists start empty, so a
 * new object can be filled by adding to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Serializable means the runtime's formatter serialization walks every field, including the
	/// referenced entities, users and lists, so their types must be serializable as well.
	/// </summary>
	[Serializable]
	public class Entity: BusinessBase<int>, ILogicIdentity
	{
		
		/// <summary>
		/// Returns a new one-element array on each call, so a caller that changes the array does
		/// not affect later results.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[]{"EntityCode"};
		}
		#region Attributs
		
		
		/// <summary>
		/// _entityCode, _entityName and _countryCode start as empty strings and the other string
		/// fields start as null; GetHashCode treats both the same, because appending a null string
		/// adds nothing.
		/// </summary>
		private string _entityCode = String.Empty;
		
		private int _entityType;
		
		private int _pCCode;
		
		private string _shortName;
		
		private string _entityName = String.Empty;
		
		private string _description;
		
		private string _countryCode = String.Empty;
		
		private string _regionCode;
		
		private string _cityCode;
		
		private string _currencyCode;
		
		private int _grade;
		
		private bool _isBottom;
		
		private int _status;
		
		/// <summary>
		/// Starts as eight zero characters rather than null, so a new entity already carries a
		/// full-length flag string.
		/// </summary>
		private string _initFlag = @"00000000";
		
		private string _levelCode;
		
		/// <summary>
		/// Both audit dates hold the default DateTime value until a caller sets them.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		
		private DateTime _updatedDate = new DateTime();
		
		private User _createdUser;
		
		private User _updatedUser;
		
		/// <summary>
		/// The property passes the same array reference in and out, so a caller that changes its
		/// bytes changes this object's value too.
		/// </summary>
		private byte[] _version;
		
		/// <summary>
		/// The four Entity references are plain fields left null until set, and none of them takes
		/// part in GetHashCode.
		/// </summary>
		private Entity _parentEntity;
		
		private Entity _bGEntity;
		
		private Entity _ownerEntity;
		
		private int _solutionType;
		
		private Entity _legalEntity;
		
		/// <summary>
		/// Each related list starts as an empty List, so a new object returns an empty list rather
		/// than null; a setter can still replace it with any IList, including null.
		/// </summary>
		private IList<BP> _baBpsbyentityid = new List<BP>();
		
		private IList<BP> _baBpsbyownerentityid = new List<BP>();
		
		private IList<BP> _baBpsbypartnerentityid = new List<BP>();
		
		private IList<BPGroup> _baBpgroups = new List<BPGroup>();
		
		private IList<Contact> _baContacts = new List<Contact>();
		
		private IList<ContactAddress> _baContactaddresses = new List<ContactAddress>();
		
		private IList<EntityAddress> _baEntityaddresses = new List<EntityAddress>();
		
		private IList<Menu> _baMenus = new List<Menu>();
		
		private IList<Option> _baOptions = new List<Option>();
		
		private IList<Role> _baRoles = new List<Role>();
		
		private IList<StorageArea> _baStorageareasbyentityid = new List<StorageArea>();
		
		private IList<StorageArea> _baStorageareasbybgid = new List<StorageArea>();
		
		private IList<User> _baUsersbyentityid = new List<User>();
		
		private IList<User> _baUsersbybgid = new List<User>();
		
		private IList<UserGroup> _baUsergroups = new List<UserGroup>();
		
		private IList<Warehouse> _baWarehousesbyentityid = new List<Warehouse>();
		
		private IList<Warehouse> _baWarehousesbybgid = new List<Warehouse>();
		
		private IList<WorkCenter> _baWorkcentersbyentityid = new List<WorkCenter>();
		
		private IList<WorkCenter> _baWorkcentersbybgid = new List<WorkCenter>();
		
		/// <summary>
		/// The HR types are written with their full namespace because this file imports only the BA
		/// and framework namespaces.
		/// </summary>
		private IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department> _hrDepartmentsbyentityid = new List<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department>();
		
		private IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department> _hrDepartmentsbybgid = new List<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department>();
		
		private IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee> _hrEmployees = new List<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee>();
		
		private IList<CatalogGroup> _baCatalogGroups = new List<CatalogGroup>();
		    #endregion
			
		    #region Constructors
        public Entity() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Joins the type name and the scalar fields below into one string and returns that
        /// string's hash. The pieces have no separators: code "A" with type 12 and code "A1" with
        /// type 2 both produce "A12" before PCCode is appended.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			// GetType gives the runtime type, so an instance of a derived class produces different
			// text from an Entity with equal fields.
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			// Each field appended here has a public setter, so changing one after the object is
			// placed in a hash-based collection changes its hash.
			hashCodeStrBld.Append(this._entityCode);          	      
			hashCodeStrBld.Append(this._entityType);          	      
			hashCodeStrBld.Append(this._pCCode);          	      
			hashCodeStrBld.Append(this._shortName);          	      
			hashCodeStrBld.Append(this._entityName);          	      
			hashCodeStrBld.Append(this._description);          	      
			hashCodeStrBld.Append(this._countryCode);          	      
			hashCodeStrBld.Append(this._regionCode);          	      
			hashCodeStrBld.Append(this._cityCode);          	      
			hashCodeStrBld.Append(this._currencyCode);          	      
			hashCodeStrBld.Append(this._grade);          	      
			hashCodeStrBld.Append(this._isBottom);          	      
			hashCodeStrBld.Append(this._status);          	      
			// _solutionType goes in after _status and before _initFlag, not in field order; moving
			// it changes every computed hash.
			hashCodeStrBld.Append(this._solutionType);          	      
			hashCodeStrBld.Append(this._initFlag);          	      
			hashCodeStrBld.Append(this._levelCode);          	      
			// DateTime values are appended with their default ToString, which follows the current
			// culture, so the same dates can give different text and hashes under different
			// cultures.
			hashCodeStrBld.Append(this._createdDate);          	      
			hashCodeStrBld.Append(this._updatedDate);          	      
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		/// <summary>
		/// This is the property that GetLogicIdentityPropertyNames reports; it starts as an empty
		/// string.
		/// </summary>
		public virtual string EntityCode 
		{
		    get { return _entityCode;  }
		    set { _entityCode = value; }
		}
		
		
		public virtual int EntityType 
		{
		    get { return _entityType;  }
		    set { _entityType = value; }
		}
		
		
		public virtual int PCCode 
		{
		    get { return _pCCode;  }
		    set { _pCCode = value; }
		}
		
		
		public virtual string ShortName 
		{
		    get { return _shortName;  }
		    set { _shortName = value; }
		}
		
		
		public virtual string EntityName 
		{
		    get { return _entityName;  }
		    set { _entityName = value; }
		}
		
		
		public virtual string Description 
		{
		    get { return _description;  }
		    set { _description = value; }
		}
		
		
		public virtual string CountryCode 
		{
		    get { return _countryCode;  }
		    set { _countryCode = value; }
		}
		
		
		public virtual string RegionCode 
		{
		    get { return _regionCode;  }
		    set { _regionCode = value; }
		}
		
		
		public virtual string CityCode 
		{
		    get { return _cityCode;  }
		    set { _cityCode = value; }
		}
		
		
		public virtual string CurrencyCode 
		{
		    get { return _currencyCode;  }
		    set { _currencyCode = value; }
		}
		
		
		public virtual int Grade 
		{
		    get { return _grade;  }
		    set { _grade = value; }
		}
		
		
		public virtual bool IsBottom 
		{
		    get { return _isBottom;  }
		    set { _isBottom = value; }
		}
		
		
		public virtual int Status 
		{
		    get { return _status;  }
		    set { _status = value; }
		}
		
		
		public virtual int SolutionType 
		{
		    get { return _solutionType;  }
		    set { _solutionType = value; }
		}
		
		
		public virtual string InitFlag 
		{
		    get { return _initFlag;  }
		    set { _initFlag = value; }
		}
		
		
		public virtual string LevelCode 
		{
		    get { return _levelCode;  }
		    set { _levelCode = value; }
		}
		
		
		public virtual User CreatedUser 
		{
		    get { return _createdUser;  }
		    set { _createdUser = value; }
		}
		
		
		public virtual User UpdatedUser 
		{
		    get { return _updatedUser;  }
		    set { _updatedUser = value; }
		}
		
		
		public virtual DateTime CreatedDate 
		{
		    get { return _createdDate;  }
		    set { _createdDate = value; }
		}
		
		
		public virtual DateTime UpdatedDate 
		{
		    get { return _updatedDate;  }
		    set { _updatedDate = value; }
		}
		
		
		public virtual byte[] Version 
		{
		    get { return _version;  }
		    set { _version = value; }
		}
		
		
		public virtual Entity ParentEntity 
		{
		    get { return _parentEntity;  }
		    set { _parentEntity = value; }
		}
		
		
		public virtual Entity BGEntity 
		{
		    get { return _bGEntity;  }
		    set { _bGEntity = value; }
		}
		
		
		public virtual Entity OwnerEntity 
		{
		    get { return _ownerEntity;  }
		    set { _ownerEntity = value; }
		}
		
		
		public virtual Entity LegalEntity 
		{
		    get { return _legalEntity;  }
		    set { _legalEntity = value; }
		}
		
		
		/// <summary>
		/// The list getters return the stored list itself, so adding to the result changes this
		/// object's list directly.
		/// </summary>
		public virtual IList<BP> BaBpsbyentityid 
		{
		    get { return _baBpsbyentityid;  }
		    set { _baBpsbyentityid = value; }
		}
		
		
		public virtual IList<BP> BaBpsbyownerentityid 
		{
		    get { return _baBpsbyownerentityid;  }
		    set { _baBpsbyownerentityid = value; }
		}
		
		
		public virtual IList<BP> BaBpsbypartnerentityid 
		{
		    get { return _baBpsbypartnerentityid;  }
		    set { _baBpsbypartnerentityid = value; }
		}
		
		
		public virtual IList<BPGroup> BaBpgroups 
		{
		    get { return _baBpgroups;  }
		    set { _baBpgroups = value; }
		}
		
		
		public virtual IList<Contact> BaContacts 
		{
		    get { return _baContacts;  }
		    set { _baContacts = value; }
		}
		
		
		public virtual IList<ContactAddress> BaContactaddresses 
		{
		    get { return _baContactaddresses;  }
		    set { _baContactaddresses = value; }
		}
		
		
		public virtual IList<EntityAddress> BaEntityaddresses 
		{
		    get { return _baEntityaddresses;  }
		    set { _baEntityaddresses = value; }
		}
		
		
		public virtual IList<Menu> BaMenus 
		{
		    get { return _baMenus;  }
		    set { _baMenus = value; }
		}
		
		
		public virtual IList<Option> BaOptions 
		{
		    get { return _baOptions;  }
		    set { _baOptions = value; }
		}
		
		
		public virtual IList<Role> BaRoles 
		{
		    get { return _baRoles;  }
		    set { _baRoles = value; }
		}
		
		
		public virtual IList<StorageArea> BaStorageareasbyentityid 
		{
		    get { return _baStorageareasbyentityid;  }
		    set { _baStorageareasbyentityid = value; }
		}
		
		
		public virtual IList<StorageArea> BaStorageareasbybgid 
		{
		    get { return _baStorageareasbybgid;  }
		    set { _baStorageareasbybgid = value; }
		}
		
		
		public virtual IList<User> BaUsersbyentityid 
		{
		    get { return _baUsersbyentityid;  }
		    set { _baUsersbyentityid = value; }
		}
		
		
		public virtual IList<User> BaUsersbybgid 
		{
		    get { return _baUsersbybgid;  }
		    set { _baUsersbybgid = value; }
		}
		
		
		public virtual IList<UserGroup> BaUsergroups 
		{
		    get { return _baUsergroups;  }
		    set { _baUsergroups = value; }
		}
		
		
		public virtual IList<Warehouse> BaWarehousesbyentityid 
		{
		    get { return _baWarehousesbyentityid;  }
		    set { _baWarehousesbyentityid = value; }
		}
		
		
		public virtual IList<Warehouse> BaWarehousesbybgid 
		{
		    get { return _baWarehousesbybgid;  }
		    set { _baWarehousesbybgid = value; }
		}
		
		
		public virtual IList<WorkCenter> BaWorkcentersbyentityid 
		{
		    get { return _baWorkcentersbyentityid;  }
		    set { _baWorkcentersbyentityid = value; }
		}
		
		
		public virtual IList<WorkCenter> BaWorkcentersbybgid 
		{
		    get { return _baWorkcentersbybgid;  }
		    set { _baWorkcentersbybgid = value; }
		}
		
		
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department> HrDepartmentsbyentityid 
		{
		    get { return _hrDepartmentsbyentityid;  }
		    set { _hrDepartmentsbyentityid = value; }
		}
		
		
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Department> HrDepartmentsbybgid 
		{
		    get { return _hrDepartmentsbybgid;  }
		    set { _hrDepartmentsbybgid = value; }
		}
		
		
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee> HrEmployees 
		{
		    get { return _hrEmployees;  }
		    set { _hrEmployees = value; }
		}
		
		
		public virtual IList<CatalogGroup> BaCatalogGroups 
		{
		    get { return _baCatalogGroups;  }
		    set { _baCatalogGroups = value; }
		}
		#endregion
	}
}
