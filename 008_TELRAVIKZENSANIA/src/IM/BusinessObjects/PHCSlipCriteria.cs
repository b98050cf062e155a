/*
 * Holds one selection rule of a physical count slip. It has an ABC grade, stock and activity
 * flags, a minimum quantity and minimum days, an optional category and storage area, audit fields,
 * and a back-reference to the owning PHCSlip. The class only stores these values; nothing in it
 * applies them to stock. GetHashCode hashes the scalar criteria and dates as one string and leaves
 * out category, storage area, slip and users.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    [Serializable]
    public class PHCSlipCriteria : BusinessBase<Int32>
    {
        #region 构造函数

        public PHCSlipCriteria() : base()
        {
        }

        #endregion

        #region 对象Hash值计算

        /// <summary>
        /// The slip reference is not hashed, so equal criteria on two different slips give the same
        /// hash; editing any appended field while the object is a hashed key changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // Adjacent values run together: ABCCode "AB" with an empty InvQtyFlag appends the same
            // text as ABCCode "A" with InvQtyFlag "B".
            sb.Append(_aBCCode);
            sb.Append(_invQtyFlag);
            // MinQty keeps its decimal scale, so 10 and 10.0 append "10" and "10.0" and hash
            // differently.
            sb.Append(_minQty);
            sb.Append(_invActiveFlag);
            // MinDays of 0, its starting value, still appends "0", unlike the null or empty
            // strings, which append nothing.
            sb.Append(_minDays);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // The version array adds only its type name, or nothing when null.
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

        #endregion

        #region 对象属性定义

        /// <summary>
        /// ABC等级
        /// </summary>
        public virtual String ABCCode
        {
            get
            {
				return _aBCCode;
            }
            set
            {
				_aBCCode = value;
            }
        }

        /// <summary>
        /// 有无库存
        /// </summary>
        public virtual String InvQtyFlag
        {
            get
            {
				return _invQtyFlag;
            }
            set
            {
				_invQtyFlag = value;
            }
        }

        /// <summary>
        /// 数量下限
        /// </summary>
        public virtual Decimal MinQty
        {
            get
            {
				return _minQty;
            }
            set
            {
				_minQty = value;
            }
        }

        /// <summary>
        /// 活跃标识
        /// </summary>
        public virtual String InvActiveFlag
        {
            get
            {
				return _invActiveFlag;
            }
            set
            {
				_invActiveFlag = value;
            }
        }

        /// <summary>
        /// 天数下限
        /// </summary>
        public virtual Int32 MinDays
        {
            get
            {
				return _minDays;
            }
            set
            {
				_minDays = value;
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
        /// 产品类别
        /// </summary>
        public virtual Category Category
        {
            get
            {
				return _category;
            }
            set
            {
				_category = value;
            }
        }

        /// <summary>
        /// 库区
        /// </summary>
        public virtual StorageArea StorageArea
        {
            get
            {
				return _storageArea;
            }
            set
            {
				_storageArea = value;
            }
        }

        public virtual PHCSlip PHCSlip
        {
            get
            {
				return _pHCSlip;
            }
            set
            {
				// Assigning the slip here does not add this criteria to that slip's
				// ImPhcslipcriteriamember list.
				_pHCSlip = value;
            }
        }

        #endregion

        #region 成员变量定义

        private String _aBCCode;
        /// <summary>
        /// Both flags start as empty strings while _aBCCode starts null; all three append nothing
        /// to the hash in those states.
        /// </summary>
        private String _invQtyFlag = String.Empty;
        private Decimal _minQty;
        private String _invActiveFlag = String.Empty;
        private Int32 _minDays;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private User _updatedUser;
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        /// <summary>
        /// Category and StorageArea are null until set and are not part of the hash.
        /// </summary>
        private Category _category;
        private StorageArea _storageArea;
        private PHCSlip _pHCSlip;

        #endregion
    }
}
