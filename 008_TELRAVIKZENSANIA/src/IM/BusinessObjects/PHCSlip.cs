/*
 * Holds one physical count document. It has a code, type, planned dates, comments, status, print
 * count and audit fields, the owning entity, and lists of selection criteria and of detail lines.
 * ILogicIdentity names the entity's Id together with PHCSlipCode as its logical key, so the code
 * is paired with the entity in that key. GetHashCode strings the scalar fields together and hashes
 * them. Properties only store and return their fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    [Serializable]
    public class PHCSlip : BusinessBase<Int32>, ILogicIdentity
    {
        #region 构造函数

        public PHCSlip() : base()
        {
        }

        #endregion

        #region 对象Hash值计算

        /// <summary>
        /// Entity is left out, so two slips with the same code under different entities and
        /// otherwise equal fields hash alike, even though their logical keys differ.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_pHCSlipCode);
            sb.Append(_pHCType);
            // All three planning dates are nullable and append nothing when null, so a slip with
            // only DocumentDate set and one with only StartDate set to the same moment hash alike.
            sb.Append(_documentDate);
            sb.Append(_startDate);
            sb.Append(_endDate);
            sb.Append(_comments);
            sb.Append(_status);
            // Status and PrintNum are joined with no separator: 1 and 23 give "123", as do 12 and
            // 3.
            sb.Append(_printNum);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // The version array adds its type name when set and nothing when null, never its
            // contents.
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

        #endregion

		#region ILogicIdentity 成员

		/// <summary>
		/// "Entity.Id" names a path through the Entity property and then its Id, while
		/// "PHCSlipCode" names a property here. Both are string literals, so renaming either
		/// property needs these entries changed too. A new array is returned on each call.
		/// </summary>
		public virtual string[] GetLogicIdentityPropertyNames()
		{
			return new string[] { "Entity.Id", "PHCSlipCode" };
		}

		#endregion

        #region 对象属性定义

        /// <summary>
        /// 盘点作业单号
        /// </summary>
        public virtual String PHCSlipCode
        {
            get
            {
				return _pHCSlipCode;
            }
            set
            {
				_pHCSlipCode = value;
            }
        }

        /// <summary>
        /// 盘点作业类型
        /// </summary>
        public virtual Int32 PHCType
        {
            get
            {
				return _pHCType;
            }
            set
            {
				_pHCType = value;
            }
        }

        /// <summary>
        /// 单据日期
        /// </summary>
        public virtual Nullable<DateTime> DocumentDate
        {
            get
            {
				return _documentDate;
            }
            set
            {
				_documentDate = value;
            }
        }

        /// <summary>
        /// 预定开始日期
        /// </summary>
        public virtual Nullable<DateTime> StartDate
        {
            get
            {
				return _startDate;
            }
            set
            {
				_startDate = value;
            }
        }

        /// <summary>
        /// 预定完成日期
        /// </summary>
        public virtual Nullable<DateTime> EndDate
        {
            get
            {
				return _endDate;
            }
            set
            {
				_endDate = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual String Comments
        {
            get
            {
				return _comments;
            }
            set
            {
				_comments = value;
            }
        }

        /// <summary>
        /// 单据状态
        /// </summary>
        public virtual Int32 Status
        {
            get
            {
				return _status;
            }
            set
            {
				_status = value;
            }
        }

        /// <summary>
        /// 打印次数
        /// </summary>
        public virtual Int32 PrintNum
        {
            get
            {
				return _printNum;
            }
            set
            {
				_printNum = value;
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
        /// 账套
        /// </summary>
        public virtual Entity Entity
        {
            get
            {
				return _entity;
            }
            set
            {
				_entity = value;
            }
        }

		public virtual IList<PHCSlipCriteria> ImPhcslipcriteriamember
        {
            get
            {
				return _imPhcslipcriteriamember;
            }
            set
            {
				_imPhcslipcriteriamember = value;
            }
        }

		public virtual IList<PHCSlipDetail> ImPhcslipdetailmember
        {
            get
            {
				return _imPhcslipdetailmember;
            }
            set
            {
				_imPhcslipdetailmember = value;
            }
        }

        #endregion

        #region 成员变量定义

        private String _pHCSlipCode = String.Empty;
        private Int32 _pHCType;
        /// <summary>
        /// Unlike InvTransfer's DocumentDate, this document date is nullable and starts null.
        /// </summary>
        private Nullable<DateTime> _documentDate;
        private Nullable<DateTime> _startDate;
        private Nullable<DateTime> _endDate;
        private String _comments;
        private Int32 _status;
        private Int32 _printNum;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private User _updatedUser;
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        private Entity _entity;
        
		/// <summary>
		/// Both lists start empty, and the setters accept any list, including null. Adding a
		/// criteria here does not set that criteria's PHCSlip property.
		/// </summary>
		private IList<PHCSlipCriteria> _imPhcslipcriteriamember = new List<PHCSlipCriteria>();
		private IList<PHCSlipDetail> _imPhcslipdetailmember = new List<PHCSlipDetail>();

        #endregion
    }
}
