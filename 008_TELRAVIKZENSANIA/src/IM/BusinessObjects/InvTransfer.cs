/*
 * Holds one stock transfer document as a plain data object. It has scalar header fields,
 * references to users, entities and storage areas, and three child lists for lines, inbound
 * allocations and outbound allocations. Every property is a virtual get/set that only reads or
 * writes its backing field, with no validation, defaulting or cross-field logic, so any
 * consistency between fields is left to callers. GetHashCode is the only member with its own
 * logic: it builds a value from the header's scalar fields and ignores every reference and list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// Marked serializable, so runtime serialization of a transfer walks its whole object graph,
    /// including the three child lists and every referenced user, entity and storage area, and each
    /// of those types must be serializable too.
    /// </summary>
    [Serializable]
    public class InvTransfer : BusinessBase<Int32>
    {
        #region 构造函数

        public InvTransfer() : base()
        {
        }

        #endregion

        #region 对象Hash值计算

        /// <summary>
        /// Builds one string from the runtime type name and the scalar fields, then returns that
        /// string's hash. Every appended field is settable, so the hash changes whenever one of
        /// them is set, and a transfer must not be edited while it is a HashSet member or
        /// Dictionary key. Users, entities, storage areas and the three lists are not part of it,
        /// so two transfers that differ only there hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            // GetType() gives the runtime type, so an instance of a subclass hashes differently
            // from a plain InvTransfer with equal field values.
            sb.Append(GetType().FullName);
            sb.Append(_invTransferCode);
            // DateTime is appended through its culture-dependent ToString, so the same date can
            // give different hashes under different current cultures; a new object contributes the
            // text of DateTime.MinValue here.
            sb.Append(_documentDate);
            // A null PostDate appends nothing at all.
            sb.Append(_postDate);
            sb.Append(_mMTypeCode);
            sb.Append(_transferReason);
			// IsOneStep starts as an empty string, which, like null, appends nothing.
			sb.Append(_isOneStep);
            sb.Append(_comments);
            sb.Append(_status);
            // Values are appended with no separators, so neighbours can run together: Status 1
            // with PrintNum 12 and Status 11 with PrintNum 2 both produce "112" and hash the same.
            sb.Append(_printNum);
            // ToWarehouseID goes in before FromWarehouseID, the reverse of the property order;
            // swapping the two IDs changes the text, e.g. to 3 and from 5 gives "35" but to 5 and
            // from 3 gives "53".
            sb.Append(_toWarehouseID);
            sb.Append(_fromWarehouseID);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // A byte array is appended through Object.ToString, which yields its type name and not
            // its bytes, so the version only decides whether that name appears (non-null) or
            // nothing does (null).
            sb.Append(_version);

            // String hash codes are not guaranteed to stay the same across processes or runtime
            // versions, so this value is only meaningful for comparisons inside one running
            // process.
            return sb.ToString().GetHashCode();
        }

        #endregion

        #region 对象属性定义

        /// <summary>
        /// 单据号
        /// </summary>
        public virtual String InvTransferCode
        {
            get
            {
				return _invTransferCode;
            }
            set
            {
				_invTransferCode = value;
            }
        }

        /// <summary>
        /// 单据日期
        /// </summary>
        public virtual DateTime DocumentDate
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
        /// 过帐日期
        /// </summary>
        public virtual Nullable<DateTime> PostDate
        {
            get
            {
				return _postDate;
            }
            set
            {
				_postDate = value;
            }
        }

        /// <summary>
        /// 移仓事务类型
        /// </summary>
        public virtual Int32 MMTypeCode
        {
            get
            {
				return _mMTypeCode;
            }
            set
            {
				_mMTypeCode = value;
            }
        }

        /// <summary>
        /// 移仓原因
        /// </summary>
        public virtual Int32 TransferReason
        {
            get
            {
				return _transferReason;
            }
            set
            {
				_transferReason = value;
            }
        }

		/// <summary>
		/// 是否一步执行(N:否，Y:是)
		/// </summary>
		public virtual String IsOneStep
		{
			get
			{
				return _isOneStep;
			}
			set
			{
				_isOneStep = value;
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
        /// 移出仓库
        /// </summary>
        public virtual Int32 FromWarehouseID
        {
            get
            {
				return _fromWarehouseID;
            }
            set
            {
				_fromWarehouseID = value;
            }
        }

        /// <summary>
        /// 移入仓库
        /// </summary>
        public virtual Int32 ToWarehouseID
        {
            get
            {
				return _toWarehouseID;
            }
            set
            {
				_toWarehouseID = value;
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

        /// <summary>
        /// 移出组织
        /// </summary>
        public virtual Entity FromEntity
        {
            get
            {
				return _fromEntity;
            }
            set
            {
				_fromEntity = value;
            }
        }

        /// <summary>
        /// 合作组织
        /// </summary>
        public virtual Entity PartnerEntity
        {
            get
            {
				return _partnerEntity;
            }
            set
            {
				_partnerEntity = value;
            }
        }

        /// <summary>
        /// 移入组织
        /// </summary>
        public virtual Entity ToEntity
        {
            get
            {
				return _toEntity;
            }
            set
            {
				_toEntity = value;
            }
        }

        /// <summary>
        /// 移出库区
        /// </summary>
        public virtual StorageArea FromStorageArea
        {
            get
            {
				return _fromStorageArea;
            }
            set
            {
				_fromStorageArea = value;
            }
        }

        /// <summary>
        /// 移入库区
        /// </summary>
        public virtual StorageArea ToStorageArea
        {
            get
            {
				return _toStorageArea;
            }
            set
            {
				_toStorageArea = value;
            }
        }

        /// <summary>
        /// 明细
        /// </summary>
		public virtual IList<InvTransferDetail> InvTransferDetails
        {
            get
            {
				return _invTransferInvTransferDetails;
            }
            set
            {
				_invTransferInvTransferDetails = value;
            }
        }

        /// <summary>
        /// 移入信息
        /// </summary>
		public virtual IList<InvTransferInAllocDetail> InvTransferInAllocDetails
        {
            get
            {
				return _invTransferInvTransferInAllocDetails;
            }
            set
            {
				_invTransferInvTransferInAllocDetails = value;
            }
        }

        /// <summary>
        /// 移出信息
        /// </summary>
		public virtual IList<InvTransferOutAllocDetail> InvTransferOutAllocDetails
        {
            get
            {
				return _invTransferInvTransferOutAllocDetails;
            }
            set
            {
				_invTransferInvTransferOutAllocDetails = value;
            }
        }

        #endregion

        #region 成员变量定义

        /// <summary>
        /// Starts as an empty string instead of null; in GetHashCode both append nothing, so this
        /// starting value does not affect the hash.
        /// </summary>
        private String _invTransferCode = String.Empty;
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, so an unset document date reads as year 1
        /// instead of being absent.
        /// </summary>
        private DateTime _documentDate = default(DateTime);
        /// <summary>
        /// Null until set; PostDate is the only date on the header that can be absent.
        /// </summary>
        private Nullable<DateTime> _postDate = default(Nullable<DateTime>);
        private Int32 _mMTypeCode;
        private Int32 _transferReason;
        /// <summary>
        /// Starts empty, which is neither of the two flag values named on the property, so a new
        /// transfer has no one-step choice until a caller sets one.
        /// </summary>
        private String _isOneStep = String.Empty;
        private String _comments;
        private Int32 _status;
        private Int32 _printNum;
        private Int32 _toWarehouseID;
        private Int32 _fromWarehouseID;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private User _updatedUser;
        private DateTime _updatedDate = default(DateTime);
        /// <summary>
        /// Null until assigned; the getter returns this same array instance, so changes made to its
        /// bytes change the object's stored version.
        /// </summary>
        private byte[] _version;
        private Entity _entity;
        private Entity _fromEntity;
        private Entity _partnerEntity;
        private Entity _toEntity;
        private StorageArea _fromStorageArea;
        private StorageArea _toStorageArea;
        
		/// <summary>
		/// The three lists start empty, so a new transfer can take Add calls at once. The setters
		/// store whatever list is given, including null, after which the getter returns null.
		/// Nothing here links these lists to the per-line allocation lists on InvTransferDetail, so
		/// adding an allocation to one list does not add it to another.
		/// </summary>
		private IList<InvTransferDetail> _invTransferInvTransferDetails = new List<InvTransferDetail>();
		private IList<InvTransferInAllocDetail> _invTransferInvTransferInAllocDetails = new List<InvTransferInAllocDetail>();
		private IList<InvTransferOutAllocDetail> _invTransferInvTransferOutAllocDetails = new List<InvTransferOutAllocDetail>();

        #endregion
    }
}
