/*
 * Records one outbound allocation of a transfer: the inventory summary, lot, location, unit and
 * quantities taken from a storage area, with audit fields. Its members mirror
 * InvTransferInAllocDetail one for one and use the same hash recipe. Only the class, and so the
 * type name mixed into the hash, differs. It references both the owning InvTransfer and one
 * InvTransferDetail, each set on its own with no check that they agree.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    [Serializable]
    public class InvTransferOutAllocDetail : BusinessBase<Int32>
    {
        #region 构造函数

        public InvTransferOutAllocDetail() : base()
        {
        }

        #endregion

        #region 对象Hash值计算

        /// <summary>
        /// Concatenates the type name, summary ID, lot, location, unit, both quantities, the two
        /// dates and the version into one string and hashes it. Any set on those fields changes the
        /// hash, so an allocation must not be changed while it is a key in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_invSummaryID);
            // A null lot or location appends nothing, so a null lot and an empty lot hash alike.
            sb.Append(_lotNo);
            sb.Append(_locationCode);
            sb.Append(_uMCode);
            // Qty 15 with BaseQty 3 and Qty 1 with BaseQty 53 both append "153". Qty 2.0 and 2.00
            // append different text even though they are equal.
            sb.Append(_qty);
            sb.Append(_baseQty);
            // Both dates use DateTime's culture-dependent default text; an unset date appends the
            // text of DateTime.MinValue.
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // The byte array appends its type name when present and nothing when null, never its
            // contents.
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

        #endregion

        #region 对象属性定义

        /// <summary>
        /// 库存汇总标识
        /// </summary>
        public virtual Int32 InvSummaryID
        {
            get
            {
				return _invSummaryID;
            }
            set
            {
				_invSummaryID = value;
            }
        }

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
        /// 储位
        /// </summary>
        public virtual String LocationCode
        {
            get
            {
				return _locationCode;
            }
            set
            {
				_locationCode = value;
            }
        }

        /// <summary>
        /// 数量单位代码
        /// </summary>
        public virtual String UMCode
        {
            get
            {
				return _uMCode;
            }
            set
            {
				_uMCode = value;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public virtual Decimal Qty
        {
            get
            {
				return _qty;
            }
            set
            {
				_qty = value;
            }
        }

        /// <summary>
        /// 基本数量
        /// </summary>
        public virtual Decimal BaseQty
        {
            get
            {
				return _baseQty;
            }
            set
            {
				_baseQty = value;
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
        /// 实物料
        /// </summary>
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

        /// <summary>
        /// 虚物料
        /// </summary>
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

        public virtual InvTransfer InvTransfer
        {
            get
            {
				return _invTransfer;
            }
            // Assigning the transfer here does not touch the transfer's InvTransferOutAllocDetails
            // list; callers that need both sides linked must set both.
            set
            {
				_invTransfer = value;
            }
        }

        public virtual InvTransferDetail InvTransferDetail
        {
            get
            {
				return _invTransferDetail;
            }
            set
            {
				_invTransferDetail = value;
            }
        }

        #endregion

        #region 成员变量定义

        /// <summary>
        /// 0 until set; nothing in this class ties it to an existing summary.
        /// </summary>
        private Int32 _invSummaryID;
        private String _lotNo;
        private String _locationCode;
        private String _uMCode = String.Empty;
        private Decimal _qty;
        private Decimal _baseQty;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private User _updatedUser;
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        private Item _item;
        private StdItem _stdItem;
        private StorageArea _storageArea;
        /// <summary>
        /// Not part of the hash, so two allocations on different transfers with equal scalar fields
        /// hash the same.
        /// </summary>
        private InvTransfer _invTransfer;
        private InvTransferDetail _invTransferDetail;

        #endregion
    }
}
