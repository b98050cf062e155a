/*
 * Holds one line of a stock transfer. It has lot, unit, quantities, cost, line status and audit
 * fields, the item references, a back-reference to its InvTransfer and two lists of its inbound
 * and outbound allocations. Properties only store and return their backing fields. Nothing here
 * computes CostAmount from Qty and CostPrice, converts Qty to BaseQty, or keeps the back-reference
 * and the header's InvTransferDetails list in step. GetHashCode mixes only the scalar fields into
 * a string hash.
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
    public class InvTransferDetail : BusinessBase<Int32>
    {
        #region 构造函数

        public InvTransferDetail() : base()
        {
        }

        #endregion

        #region 对象Hash值计算

        /// <summary>
        /// Hashes the runtime type name plus the scalar fields as one concatenated string.
        /// IsLotControl, the item references, the InvTransfer back-reference and both lists are
        /// left out, so the hash changes only when one of the appended fields changes.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_lineNumber);
            sb.Append(_lotNo);
            sb.Append(_uMCode);
            // Decimals keep their scale when turned to text, so Qty 5.0 appends "5.0" and Qty 5.00
            // appends "5.00"; equal quantities entered with different scales give different
            // hashes.
            sb.Append(_qty);
            sb.Append(_baseQty);
            sb.Append(_costPrice);
            sb.Append(_costAmount);
            sb.Append(_remark);
            sb.Append(_lineStatus);
            sb.Append(_createdDate);
            sb.Append(_updatedDate);
            // As on the header, the byte array contributes its type name or nothing, never its
            // contents.
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

        #endregion

        #region 对象属性定义

        /// <summary>
        /// 行号
        /// </summary>
        public virtual Int32 LineNumber
        {
            get
            {
				return _lineNumber;
            }
            set
            {
				_lineNumber = value;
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
        /// 是否批次管理
        /// </summary>
        public virtual String IsLotControl
        {
            get
            {
				return _isLotControl;
            }
            set
            {
				_isLotControl = value;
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
        /// 价格
        /// </summary>
        public virtual Decimal CostPrice
        {
            get
            {
				return _costPrice;
            }
            set
            {
				_costPrice = value;
            }
        }

        /// <summary>
        /// 总价
        /// </summary>
        public virtual Decimal CostAmount
        {
            get
            {
				return _costAmount;
            }
            set
            {
				_costAmount = value;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual String Remark
        {
            get
            {
				return _remark;
            }
            set
            {
				_remark = value;
            }
        }

        /// <summary>
        /// 行状态
        /// </summary>
        public virtual Int32 LineStatus
        {
            get
            {
				return _lineStatus;
            }
            set
            {
				_lineStatus = value;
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

        public virtual InvTransfer InvTransfer
        {
            get
            {
				return _invTransfer;
            }
            // Only assigns the field; setting it does not add this line to that transfer's
            // InvTransferDetails list, and adding the line to that list does not set this.
            set
            {
				_invTransfer = value;
            }
        }

        /// <summary>
        /// 移入信息
        /// </summary>
		public virtual IList<InvTransferInAllocDetail> InvTransferDetailInvTransferInAllocDetails
        {
            get
            {
				return _invTransferDetailInvTransferInAllocDetails;
            }
            set
            {
				_invTransferDetailInvTransferInAllocDetails = value;
            }
        }

        /// <summary>
        /// 移出信息
        /// </summary>
		public virtual IList<InvTransferOutAllocDetail> InvTransferDetailInvTransferOutAllocDetails
        {
            get
            {
				return _invTransferDetailInvTransferOutAllocDetails;
            }
            set
            {
				_invTransferDetailInvTransferOutAllocDetails = value;
            }
        }

        #endregion

        #region 成员变量定义

        /// <summary>
        /// Zero until set; nothing here checks that line numbers are unique or ordered within a
        /// transfer.
        /// </summary>
        private Int32 _lineNumber;
        private String _lotNo;
        /// <summary>
        /// Not part of GetHashCode, so changing only this flag leaves the hash unchanged.
        /// </summary>
        private String _isLotControl;
        /// <summary>
        /// The unit code starts empty while lot and remark start null; in the hash both states
        /// append nothing.
        /// </summary>
        private String _uMCode = String.Empty;
        private Decimal _qty;
        private Decimal _baseQty;
        private Decimal _costPrice;
        /// <summary>
        /// Stored independently of _qty and _costPrice; for example Qty 4 and CostPrice 2.5 leave
        /// this at 0 until a caller sets 10.
        /// </summary>
        private Decimal _costAmount;
        private String _remark;
        private Int32 _lineStatus;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private User _updatedUser;
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        private Item _item;
        private StdItem _stdItem;
        private InvTransfer _invTransfer;
        
		/// <summary>
		/// Both allocation lists start empty, and their setters can replace them with any list,
		/// including null.
		/// </summary>
		private IList<InvTransferInAllocDetail> _invTransferDetailInvTransferInAllocDetails = new List<InvTransferInAllocDetail>();
		private IList<InvTransferOutAllocDetail> _invTransferDetailInvTransferOutAllocDetails = new List<InvTransferOutAllocDetail>();

        #endregion
    }
}
