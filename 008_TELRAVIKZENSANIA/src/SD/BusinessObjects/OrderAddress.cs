/*
 * Holds one address attached to an order: name, original ID, role type, country, region and city
 * codes, recipient, two address lines, port and zip code, plus audit users, timestamps and a
 * version array. Properties are plain pass-throughs with no checks, and the Order property links
 * back to the parent. GetHashCode hashes a string built from the type name and the scalar fields;
 * it leaves out the parent Order and both users, so hashing an address never walks into Order, and
 * Order's own hash likewise skips its address list.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class OrderAddress : BusinessBase<int>
	{
		#region 内部变量
		private string _addressName;
		private int _originalAddressID;
		private int _addressRoleType;
		/// <summary>
		/// Country, region, city and zip start as empty strings while name, recipient, both lines
		/// and port start null; GetHashCode appends nothing for either, so both starting states
		/// give the same hash text.
		/// </summary>
		private string _countryCode = string.Empty;
		private string _regionCode = string.Empty;
		private string _cityCode = string.Empty;
		private string _recipient;
		private string _addressLine1;
		private string _addressLine2;
		private string _portCode;
		private string _zipCode = string.Empty;
		private User _createdUser;
		private User _updatedUser;
		private DateTime _createdDate = new DateTime();
		private DateTime _updatedDate = new DateTime();
		private byte[] _version;
		/// <summary>
		/// Back-reference to the owning order; adding this address to Order.OrderAddresses does not
		/// set it, so callers set both sides.
		/// </summary>
		private Order _order;
		#endregion
		public OrderAddress()
		{
		}

		/// <summary>
		/// Values are joined with no separators, so equal hashes do not prove equal addresses:
		/// AddressLine1 "A" with AddressLine2 "B" gives the same text as "AB" with null. Every
		/// appended field is settable, so the hash moves whenever one of them changes.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder hashCode = new StringBuilder();
        
			hashCode.Append(GetType().FullName);
			hashCode.Append(_addressName);
			hashCode.Append(_originalAddressID);
			hashCode.Append(_addressRoleType);
			hashCode.Append(_countryCode);
			hashCode.Append(_regionCode);
			hashCode.Append(_cityCode);
			hashCode.Append(_recipient);
			hashCode.Append(_addressLine1);
			hashCode.Append(_addressLine2);
			hashCode.Append(_portCode);
			hashCode.Append(_zipCode);
			hashCode.Append(_createdDate);
			hashCode.Append(_updatedDate);
			hashCode.Append(_version);
			return hashCode.ToString().GetHashCode();
		}
		/// <summary>
		/// 地址名称
		/// </summary>
		public virtual string AddressName
		{
			get { return _addressName; }
			set { _addressName = value; }
		}
		/// <summary>
		/// 原始地址ID
		/// </summary>
		public virtual int OriginalAddressID
		{
			get { return _originalAddressID; }
			set { _originalAddressID = value; }
		}
		/// <summary>
		/// 地址角色（1：来自联系人，2：客户/供应商地址）
		/// </summary>
		public virtual int AddressRoleType
		{
			// The role number is not checked; any int is stored as given.
			get { return _addressRoleType; }
			set { _addressRoleType = value; }
		}
		/// <summary>
		/// 国家
		/// </summary>
		public virtual string CountryCode
		{
			get { return _countryCode; }
			set { _countryCode = value; }
		}
		/// <summary>
		/// 州/省
		/// </summary>
		public virtual string RegionCode
		{
			get { return _regionCode; }
			set { _regionCode = value; }
		}
		/// <summary>
		/// 城市
		/// </summary>
		public virtual string CityCode
		{
			get { return _cityCode; }
			set { _cityCode = value; }
		}
		/// <summary>
		/// 收件人
		/// </summary>
		public virtual string Recipient
		{
			get { return _recipient; }
			set { _recipient = value; }
		}
		/// <summary>
		/// 地址行1
		/// </summary>
		public virtual string AddressLine1
		{
			get { return _addressLine1; }
			set { _addressLine1 = value; }
		}
		/// <summary>
		/// 地址行2
		/// </summary>
		public virtual string AddressLine2
		{
			get { return _addressLine2; }
			set { _addressLine2 = value; }
		}
		/// <summary>
		/// 港口
		/// </summary>
		public virtual string PortCode
		{
			get { return _portCode; }
			set { _portCode = value; }
		}
		/// <summary>
		/// 邮编
		/// </summary>
		public virtual string ZipCode
		{
			get { return _zipCode; }
			set { _zipCode = value; }
		}
		/// <summary>
		/// 创建人
		/// </summary>
		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}
		/// <summary>
		/// 最后修改人
		/// </summary>
		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public virtual DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}
		/// <summary>
		/// 最后修改时间
		/// </summary>
		public virtual DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}
		/// <summary>
		/// 时间戳
		/// </summary>
		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}
		/// <summary>
		/// 订单
		/// </summary>
		public virtual Order Order
		{
			get { return _order; }
			set { _order = value; }
		}

	}
}
