/*
 * Holds one contact attached to an order: the original contact ID, name, role type, employee,
 * department, gender, phone, fax and e-mail, plus a link to its Order. It derives from
 * BusinessBase<long> where OrderAddress uses BusinessBase<int>, and it carries no audit users,
 * timestamps or version array. GetHashCode hashes a string of the type name and the scalar fields
 * and leaves out the linked Order.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class OrderContact : BusinessBase<long>
	{
		#region 内部变量
		private long? _originalContactID = null;
		private string _contactName;
		private int? _contactRoleType = null;
		private long? _employeeID = null;
		private long? _deptID = null;
		private int? _gender = null;
		private string _officePhone;
		private string _faxNumber;
		private string _eMail;
		/// <summary>
		/// Order holds no list of OrderContact, so this reference is the only tie between the two
		/// in these classes.
		/// </summary>
		private Order _orderOrder;
		#endregion
		public OrderContact()
		{
		}
		/// <summary>
		/// A null nullable field appends nothing and values have no separators, so with matching ID
		/// and name, ContactRoleType null and EmployeeID 12 give the same text as ContactRoleType 1
		/// and EmployeeID 2.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder hashCode = new StringBuilder();
        
			hashCode.Append(GetType().FullName);
			hashCode.Append(_originalContactID);
			hashCode.Append(_contactName);
			hashCode.Append(_contactRoleType);
			hashCode.Append(_employeeID);
			hashCode.Append(_deptID);
			hashCode.Append(_gender);
			hashCode.Append(_officePhone);
			hashCode.Append(_faxNumber);
			hashCode.Append(_eMail);
			return hashCode.ToString().GetHashCode();
		}
		/// <summary>
		/// 原始联系人ID
		/// </summary>
		public virtual long? OriginalContactID
		{
			get { return _originalContactID; }
			set { _originalContactID = value; }
		}
		/// <summary>
		/// 联系人姓名
		/// </summary>
		public virtual string ContactName
		{
			get { return _contactName; }
			set { _contactName = value; }
		}
		/// <summary>
		/// 联系人角色（1：基础联系人，2：客户/供应商联系人）
		/// </summary>
		public virtual int? ContactRoleType
		{
			get { return _contactRoleType; }
			set { _contactRoleType = value; }
		}
		/// <summary>
		/// 员工
		/// </summary>
		public virtual long? EmployeeID
		{
			get { return _employeeID; }
			set { _employeeID = value; }
		}
		/// <summary>
		/// 部门
		/// </summary>
		public virtual long? DeptID
		{
			get { return _deptID; }
			set { _deptID = value; }
		}
		/// <summary>
		/// 性别
		/// </summary>
		public virtual int? Gender
		{
			get { return _gender; }
			set { _gender = value; }
		}
		/// <summary>
		/// 办公电话
		/// </summary>
		public virtual string OfficePhone
		{
			get { return _officePhone; }
			set { _officePhone = value; }
		}
		/// <summary>
		/// 传真号
		/// </summary>
		public virtual string FaxNumber
		{
			get { return _faxNumber; }
			set { _faxNumber = value; }
		}
		/// <summary>
		/// 公司邮箱
		/// </summary>
		public virtual string EMail
		{
			get { return _eMail; }
			set { _eMail = value; }
		}
		/// <summary>
		/// 订单
		/// </summary>
		public virtual Order Order
		{
			get { return _orderOrder; }
			set { _orderOrder = value; }
		}

	}
}
