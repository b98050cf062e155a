/*
 * Describes one lot. It holds the lot number, maker and vendor details, dates, original quantity,
 * quality level and audit fields, plus the entity, Item and StdItem it belongs to. It implements
 * ILogicIdentity by naming LotNo as the single property of its logical identity. GetHashCode
 * hashes the lot's scalar fields as one string and leaves out BGEntity, Item, StdItem and the
 * users. All properties simply read or write their fields.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    [Serializable]
    public class LotMaster : BusinessBase<Int32>, ILogicIdentity
    {
        #region 构造函数

        public LotMaster() : base()
        {
        }

        #endregion

        #region 对象Hash值计算

        /// <summary>
        /// The logical identity is LotNo alone, but the hash covers many more fields, so two lots
        /// with the same LotNo but different dates or quantities hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_lotNo);
            sb.Append(_manufacture);
            // Null dates append nothing, so a lot with only a manufacture date and one with only
            // an expiry date on the same moment produce the same text.
            sb.Append(_manufactureDate);
            sb.Append(_expireDate);
            sb.Append(_vendorName);
            sb.Append(_manufactureLotNo);
            sb.Append(_vendorLotNo);
            // OriginalQty keeps its decimal scale in the text: 100 and 100.00 append different
            // strings.
            sb.Append(_originalQty);
            // A null QualityLevel appends nothing, while a level of 0 appends "0".
            sb.Append(_qualityLevel);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // Only whether the version array is null changes the text, not its bytes.
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

        #endregion

		#region ILogicIdentity 成员

		/// <summary>
		/// Returns a new array on each call, so a caller may change the returned array without
		/// affecting later calls. The entry is a plain string, so renaming the LotNo property
		/// without changing it leaves the two out of step, and the compiler will not report it.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[] { "LotNo" };
		}

		#endregion

        #region 对象属性定义

        /// <summary>
        /// 批号
        /// </summary>
        public virtual String LotNo
        {
            get
            {
				return _lotNo;
            }
            set
            {
				_lotNo = value;
            }
        }

        /// <summary>
        /// 厂商
        /// </summary>
        public virtual String Manufacture
        {
            get
            {
				return _manufacture;
            }
            set
            {
				_manufacture = value;
            }
        }

        /// <summary>
        /// 制造日期
        /// </summary>
        public virtual Nullable<DateTime> ManufactureDate
        {
            get
            {
				return _manufactureDate;
            }
            set
            {
				_manufactureDate = value;
            }
        }

        /// <summary>
        /// 到期日
        /// </summary>
        public virtual Nullable<DateTime> ExpireDate
        {
            get
            {
				return _expireDate;
            }
            set
            {
				_expireDate = value;
            }
        }

        /// <summary>
        /// 供应商
        /// </summary>
        public virtual String VendorName
        {
            get
            {
				return _vendorName;
            }
            set
            {
				_vendorName = value;
            }
        }

        /// <summary>
        /// 厂商批次
        /// </summary>
        public virtual String ManufactureLotNo
        {
            get
            {
				return _manufactureLotNo;
            }
            set
            {
				_manufactureLotNo = value;
            }
        }

        /// <summary>
        /// 供应商批次
        /// </summary>
        public virtual String VendorLotNo
        {
            get
            {
				return _vendorLotNo;
            }
            set
            {
				_vendorLotNo = value;
            }
        }

        /// <summary>
        /// 存料量
        /// </summary>
        public virtual Decimal OriginalQty
        {
            get
            {
				return _originalQty;
            }
            set
            {
				_originalQty = value;
            }
        }

        /// <summary>
        /// 合格等级
        /// </summary>
        public virtual Nullable<Int32> QualityLevel
        {
            get
            {
				return _qualityLevel;
            }
            set
            {
				_qualityLevel = value;
            }
        }

        /// <summary>
        /// 创建用户
        /// </summary>
        public virtual User CreatedUser
        {
            get
            {
				return _createdUser;
            }
            set
            {
				_createdUser = value;
            }
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        public virtual User UpdatedUser
        {
            get
            {
				return _updatedUser;
            }
            set
            {
				_updatedUser = value;
            }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get
            {
				return _createdDate;
            }
            set
            {
				_createdDate = value;
            }
        }

        /// <summary>
        /// 更新日期
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get
            {
				return _updatedDate;
            }
            set
            {
				_updatedDate = value;
            }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public virtual byte[] Version
        {
            get
            {
				return _version;
            }
            set
            {
				_version = value;
            }
        }

        /// <summary>
        /// 当前所属库存组织
        /// </summary>
        public virtual Entity BGEntity
        {
            get
            {
				return _bGEntity;
            }
            set
            {
				_bGEntity = value;
            }
        }

        public virtual Item Item
        {
            get
            {
				return _item;
            }
            set
            {
				_item = value;
            }
        }

        public virtual StdItem StdItem
        {
            get
            {
				return _stdItem;
            }
            set
            {
				_stdItem = value;
            }
        }

        #endregion

        #region 成员变量定义

        /// <summary>
        /// LotNo starts empty instead of null; both states append nothing to the hash.
        /// </summary>
        private String _lotNo = String.Empty;
        private String _manufacture;
        private Nullable<DateTime> _manufactureDate = default(Nullable<DateTime>);
        private Nullable<DateTime> _expireDate = default(Nullable<DateTime>);
        private String _vendorName;
        private String _manufactureLotNo;
        private String _vendorLotNo;
        /// <summary>
        /// Nothing in this class changes it after a caller sets it.
        /// </summary>
        private Decimal _originalQty;
        private Nullable<Int32> _qualityLevel = default(Nullable<Int32>);
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private User _updatedUser;
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        /// <summary>
        /// The owning entity, Item and StdItem have no default, so they are null until assigned,
        /// and none of them is hashed.
        /// </summary>
        private Entity _bGEntity;
        private Item _item;
        private StdItem _stdItem;

        #endregion
    }
}
