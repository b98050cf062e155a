/*
 * Holds one warehouse row: code, name and description, a location admin type and address id,
 * optional dimensions, volume, temperature and humidity, two unit codes, a status and level code,
 * audit data, two Entity links, and lists of member locations, location types and storage areas.
 * Properties store values as given. The lists start empty and the measurements start as null.
 * GetHashCode hashes a string of the type name and plain fields, leaving out links and lists.
 */
#pragma warning disable 1591

using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table Warehouse.
	/// </summary>
	[Serializable]
	public class Warehouse : BusinessBase<int>
	{

		#region Private Fields

		private string _warehouseCode = string.Empty;
		private string _warehouseName;
		private string _warehouseDesc;
		private int _locationAdminType;
		/// <summary>
		/// The address is kept as an int id rather than as an object link.
		/// </summary>
		private int _addressID;
		/// <summary>
		/// Length, Width and Height are each optional and independent. Nothing here requires all
		/// three or checks that they are positive.
		/// </summary>
		private System.Nullable<decimal> _length = null;
		private System.Nullable<decimal> _width = null;
		private System.Nullable<decimal> _height = null;
		/// <summary>
		/// UMCode1 and UMCode2 start as empty strings, unlike the null measurements beside them.
		/// </summary>
		private string _uMCode1 = string.Empty;
		/// <summary>
		/// Volume is stored on its own, and nothing in this class derives it from Length, Width and
		/// Height. A caller changing a dimension has to set Volume too if the two are to agree.
		/// </summary>
		private System.Nullable<decimal> _volume = null;
		private string _uMCode2 = string.Empty;
		private System.Nullable<decimal> _avgTemperature = null;
		private System.Nullable<decimal> _avgHumidity = null;
		private int _status;
		private string _levelCode;
		private User _createdUser;
		private System.DateTime _createdDate = DateTime.MinValue;
		private User _updatedUser;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private byte[] _version;
		/// <summary>
		/// BGEntity and Entity are two separate Entity links, and setting one leaves the other
		/// unchanged.
		/// </summary>
		private Entity _bGEntity;
		private Entity _entity;
		/// <summary>
		/// Each member list starts as its own empty List. Assigning through the setter replaces it
		/// outright, so references callers held earlier no longer reflect the warehouse.
		/// </summary>
		private IList<Location> _baLocationmember = new List<Location>();
		private IList<LocationType> _baLocationtypemember = new List<LocationType>();
		private IList<StorageArea> _baStorageareamember = new List<StorageArea>();

		#endregion

		#region Constructors

		public Warehouse() { }

		#endregion

		#region Public Properties

		public virtual string WarehouseCode
		{
			get { return _warehouseCode; }
			set { _warehouseCode = value; }
		}

		public virtual string WarehouseName
		{
			get { return _warehouseName; }
			set { _warehouseName = value; }
		}

		public virtual string WarehouseDesc
		{
			get { return _warehouseDesc; }
			set { _warehouseDesc = value; }
		}

		public virtual int LocationAdminType
		{
			get { return _locationAdminType; }
			set { _locationAdminType = value; }
		}

		public virtual int AddressID
		{
			get { return _addressID; }
			set { _addressID = value; }
		}

		public virtual System.Nullable<decimal> Length
		{
			get { return _length; }
			set { _length = value; }
		}

		public virtual System.Nullable<decimal> Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public virtual System.Nullable<decimal> Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public virtual string UMCode1
		{
			get { return _uMCode1; }
			set { _uMCode1 = value; }
		}

		public virtual System.Nullable<decimal> Volume
		{
			get { return _volume; }
			set { _volume = value; }
		}

		public virtual string UMCode2
		{
			get { return _uMCode2; }
			set { _uMCode2 = value; }
		}

		public virtual System.Nullable<decimal> AvgTemperature
		{
			get { return _avgTemperature; }
			set { _avgTemperature = value; }
		}

		public virtual System.Nullable<decimal> AvgHumidity
		{
			get { return _avgHumidity; }
			set { _avgHumidity = value; }
		}

		public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
		}

		public virtual string LevelCode
		{
			get { return _levelCode; }
			set { _levelCode = value; }
		}

		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}

		public virtual System.DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}

		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}

		public virtual System.DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}

		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}

		public virtual Entity BGEntity
		{
			get { return _bGEntity; }
			set { _bGEntity = value; }
		}

		public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		public virtual IList<Location> BaLocationmember
		{
			get { return _baLocationmember; }
			set { _baLocationmember = value; }
		}

		public virtual IList<LocationType> BaLocationtypemember
		{
			get { return _baLocationtypemember; }
			set { _baLocationtypemember = value; }
		}

		public virtual IList<StorageArea> BaStorageareamember
		{
			get { return _baStorageareamember; }
			set { _baStorageareamember = value; }
		}

		#endregion

		/// <summary>
		/// Null values add nothing, and values go in back to back. For example, WarehouseCode "W1",
		/// then a null name and description, then LocationAdminType 2, adds "W12". Decimals and
		/// dates follow the current culture's format, and the version array adds only its type
		/// name.
		/// </summary>
		public override int GetHashCode()
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);
			sb.Append(_warehouseCode);
			sb.Append(_warehouseName);
			sb.Append(_warehouseDesc);
			sb.Append(_locationAdminType);
			sb.Append(_addressID);
			sb.Append(_length);
			sb.Append(_width);
			sb.Append(_height);
			sb.Append(_uMCode1);
			sb.Append(_volume);
			sb.Append(_uMCode2);
			sb.Append(_avgTemperature);
			sb.Append(_avgHumidity);
			sb.Append(_status);
			sb.Append(_levelCode);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
		}

	}
}

#pragma warning restore
