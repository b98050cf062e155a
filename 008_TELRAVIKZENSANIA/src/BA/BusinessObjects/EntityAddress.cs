/*
 * Holds one address belonging to an Entity as settable state: codes, recipient, two address lines,
 * a port code, a string primary marker, status and audit stamps, plus a list of employees.
 * GetLogicIdentityPropertyNames names the owning entity's Id together with AddressCode as the
 * identifying properties, and GetHashCode builds its value from the scalar fields only. All
 * properties are virtual pass-throughs to their backing fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class EntityAddress: BusinessBase<int>, ILogicIdentity
	{
		
		/// <summary>
		/// The first name is a dotted path through the Entity property rather than a field of this
		/// class; a new array is returned on each call.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[]{"Entity.Id",
"AddressCode"};
		}
		#region Attributs
		
		
		/// <summary>
		/// AddressCode and the country, region, city and zip codes start as empty strings; the
		/// other strings start as null.
		/// </summary>
		private string _addressCode = String.Empty;
		
		private string _addressName;
		
		private int _addressRoleType;
		
		private string _countryCode = String.Empty;
		
		private string _regionCode = String.Empty;
		
		private string _cityCode = String.Empty;
		
		private string _recipient;
		
		private string _addressLine1;
		
		private string _addressLine2;
		
		private string _portCode;
		
		private string _zipCode = String.Empty;
		
		/// <summary>
		/// IsPrimary is held as a string, not a bool, so its text enters the hash unchanged.
		/// </summary>
		private string _isPrimary;
		
		private int _status;
		
		private DateTime _createdDate = new DateTime();
		
		private DateTime _updatedDate = new DateTime();
		
		private User _createdUser;
		
		private User _updatedUser;
		
		private byte[] _version;
		
		/// <summary>
		/// The owning entity is left out of GetHashCode, so two addresses with equal fields under
		/// different entities hash alike.
		/// </summary>
		private Entity _entity;
		
		private IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee> _hrEmployees = new List<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee>();
		    #endregion
			
		    #region Constructors
        public EntityAddress() { }
        #endregion
		
		#region GetHashCode
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._addressCode);          	      
			hashCodeStrBld.Append(this._addressName);          	      
			hashCodeStrBld.Append(this._addressRoleType);          	      
			hashCodeStrBld.Append(this._countryCode);          	      
			hashCodeStrBld.Append(this._regionCode);          	      
			hashCodeStrBld.Append(this._cityCode);          	      
			hashCodeStrBld.Append(this._recipient);          	      
			hashCodeStrBld.Append(this._addressLine1);          	      
			hashCodeStrBld.Append(this._addressLine2);          	      
			hashCodeStrBld.Append(this._portCode);          	      
			hashCodeStrBld.Append(this._zipCode);          	      
			hashCodeStrBld.Append(this._isPrimary);          	      
			hashCodeStrBld.Append(this._status);          	      
			// The dates are appended through their culture-dependent ToString, so the hash can
			// differ between cultures for equal values.
			hashCodeStrBld.Append(this._createdDate);          	      
			hashCodeStrBld.Append(this._updatedDate);          	      
			hashCodeStrBld.Append(this._version);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual string AddressCode 
		{
		    get { return _addressCode;  }
		    set { _addressCode = value; }
		}
		
		
		public virtual string AddressName 
		{
		    get { return _addressName;  }
		    set { _addressName = value; }
		}
		
		
		public virtual int AddressRoleType 
		{
		    get { return _addressRoleType;  }
		    set { _addressRoleType = value; }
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
		
		
		public virtual string Recipient 
		{
		    get { return _recipient;  }
		    set { _recipient = value; }
		}
		
		
		public virtual string AddressLine1 
		{
		    get { return _addressLine1;  }
		    set { _addressLine1 = value; }
		}
		
		
		public virtual string AddressLine2 
		{
		    get { return _addressLine2;  }
		    set { _addressLine2 = value; }
		}
		
		
		public virtual string PortCode 
		{
		    get { return _portCode;  }
		    set { _portCode = value; }
		}
		
		
		public virtual string ZipCode 
		{
		    get { return _zipCode;  }
		    set { _zipCode = value; }
		}
		
		
		public virtual string IsPrimary 
		{
		    get { return _isPrimary;  }
		    set { _isPrimary = value; }
		}
		
		
		public virtual int Status 
		{
		    get { return _status;  }
		    set { _status = value; }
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
		
		
		public virtual Entity Entity 
		{
		    get { return _entity;  }
		    set { _entity = value; }
		}
		
		
		public virtual IList<TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects.Employee> HrEmployees 
		{
		    get { return _hrEmployees;  }
		    set { _hrEmployees = value; }
		}
		#endregion
	}
}
