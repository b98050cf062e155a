/*
 * Holds one goods-receipt line: item, order link, unit and factor, prices, ordered, shipped,
 * received, accepted, rejected and billed quantities, tax and amounts. It also holds a
 * back-reference to its GR header and two child lists of allocation and reject entries. Like the
 * header, every property is a plain virtual get/set, so no quantity or amount is computed or
 * checked against another here. GetHashCode hashes a string built from the type name and the
 * scalar fields.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	/// <summary>
	/// Serializing a line also serializes its GR header, and that header holds its own list of
	/// lines, so the object graph is walked in both directions.
	/// </summary>
	[Serializable]
	public class GRDetail : TELRAVIK.Framework.DataAccess.BusinessBase<int>
	{
		/// <summary>
		/// Leaves IsLotControl and UMCode as empty strings and the dates at DateTime.MinValue. The
		/// nullable ids and prices start at null, the other numbers at zero, and both child lists
		/// empty.
		/// </summary>
		public GRDetail()
		{
		}

		/// <summary>
		/// Appends the full type name and each scalar field in order with no separator, then hashes
		/// the result. The Item, GR and User references and the child lists are left out, so two
		/// lines differing only in those hash alike. Neighbouring values merge: LineNum 1 followed
		/// by IsLotControl "0" reads "10", as does LineNum 10 with an empty IsLotControl.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			
			builder.Append(this.GetType().FullName);
			
			// 物料id
			builder.Append(_stdItemID);
			// 送货明细ID
			builder.Append(_deliveryDetailID);
			// 需检验
			builder.Append(_needInspection);
			// 订单ID
			builder.Append(_orderID);
			// 订单号
			builder.Append(_orderCode);
			// 订单明细号
			builder.Append(_orderDetailID);
			// 采购类型ID
			builder.Append(_pUOrderTypeID);
			// 库位ID
			builder.Append(_storageAreaID);
			// 行号
			builder.Append(_lineNum);
			// 批次管理
			builder.Append(_isLotControl);
			// 批号
			builder.Append(_lotNo);
			// 单位
			builder.Append(_uMCode);
			// 换算因子
			builder.Append(_factor);
			// 订单价格
			builder.Append(_orderPrice);
			// 单价
			builder.Append(_price);
			// 本币单价
			builder.Append(_localPrice);
			// 订购数量
			builder.Append(_qtyOrdered);
			// 供应商已发数量
			builder.Append(_qtyShipped);
			// 已经接收数量
			builder.Append(_qtyReceived);
			// 已接受数量
			builder.Append(_qtyAccepted);
			// 已拒绝数量
			builder.Append(_qtyRejected);
			// 已开票数量
			builder.Append(_qtyBilled);
			// Decimal quantities keep their scale in the text, so a BaseAcceptedQty of 2.0 appends
			// "2.0" and one of 2 appends "2". Equal values can therefore give different hashes.
			builder.Append(_baseAcceptedQty);
			// 扣款原因代码
			builder.Append(_complaintReasonCode);
			// 税率
			builder.Append(_taxRate);
			// 未税单价
			builder.Append(_pretaxPrice);
			// 未税金额
			builder.Append(_pretaxAmount);
			// 税额
			builder.Append(_taxAmount);
			// 本币金额
			builder.Append(_amount);
			// 本币流水金额
			builder.Append(_localAmount);
			// 备注
			builder.Append(_comments);
			// 行状态
			builder.Append(_lineStatus);
			// 创建时间
			builder.Append(_createdDate);
			// 更新时间
			builder.Append(_updatedDate);
			// 版本号
			builder.Append(_version);
						
			// Null nullable fields such as OrderPrice, PretaxPrice and OrderID append nothing, and
			// Version appends only its type name when set. The hash therefore can't tell a null
			// NeedInspection from an empty one and ignores the bytes of Version.
			return builder.ToString().GetHashCode();
		}
		#region Persistent Properties
		// 物料id
		private int _stdItemID;
		// 送货明细ID
		private int? _deliveryDetailID = null;
		// 需检验
		private string _needInspection;
		// 订单ID
		private int? _orderID = null;
		// 订单号
		private string _orderCode;
		// 订单明细号
		private int? _orderDetailID = null;
		// 采购类型ID
		private int? _pUOrderTypeID = null;
		// 库位ID
		private int _storageAreaID;
		// 行号
		private int _lineNum;
		// 批次管理
		private string _isLotControl = String.Empty;
		// 批号
		private string _lotNo;
		// 单位
		private string _uMCode = String.Empty;
		// 换算因子
		private decimal _factor;
		// 订单价格
		private decimal? _orderPrice;
		// 单价
		private decimal _price;
		// 本币单价
		private decimal _localPrice;
		// 订购数量
		private decimal _qtyOrdered;
		// 供应商已发数量
		private decimal _qtyShipped;
		// 已经接收数量
		private decimal _qtyReceived;
		// 已接受数量
		private decimal _qtyAccepted;
		// 已拒绝数量
		private decimal _qtyRejected;
		// 已开票数量
		private decimal _qtyBilled;
		private decimal _baseAcceptedQty;
		// 扣款原因代码
		private int _complaintReasonCode;
		// 税率
		private decimal _taxRate;
		// 未税单价
		private decimal? _pretaxPrice;
		// 未税金额
		private decimal _pretaxAmount;
		// 税额
		private decimal _taxAmount;
		// 本币金额
		private decimal _amount;
		// 本币流水金额
		private decimal _localAmount;
		// 备注
		private string _comments;
		// 行状态
		private int _lineStatus;
		// 创建时间
		private DateTime _createdDate = DateTime.MinValue;
		// 更新时间
		private DateTime _updatedDate = DateTime.MinValue;
		// 创建人
		private User _createdUser;
		// 更新人
		private User _updatedUser;
		// 版本号
		private byte[] _version;
		// 物料
		private Item _item;
		// 入库头
		private GR _gr;

		public virtual int StdItemID
		{
			get { return _stdItemID; }
			set { _stdItemID = value; }
		}
		public virtual int? DeliveryDetailID
		{
			get { return _deliveryDetailID; }
			set { _deliveryDetailID = value; }
		}
		public virtual string NeedInspection
		{
			get { return _needInspection; }
			set { _needInspection = value; }
		}
		public virtual int? OrderID
		{
			get { return _orderID; }
			set { _orderID = value; }
		}
		public virtual string OrderCode
		{
			get { return _orderCode; }
			set { _orderCode = value; }
		}
		public virtual int? OrderDetailID
		{
			get { return _orderDetailID; }
			set { _orderDetailID = value; }
		}
		public virtual int? PUOrderTypeID
		{
			get { return _pUOrderTypeID; }
			set { _pUOrderTypeID = value; }
		}
		public virtual int StorageAreaID
		{
			get { return _storageAreaID; }
			set { _storageAreaID = value; }
		}
		public virtual int LineNum
		{
			get { return _lineNum; }
			set { _lineNum = value; }
		}
		public virtual string IsLotControl
		{
			get { return _isLotControl; }
			set { _isLotControl = value; }
		}
		public virtual string LotNo
		{
			get { return _lotNo; }
			set { _lotNo = value; }
		}
		public virtual string UMCode
		{
			get { return _uMCode; }
			set { _uMCode = value; }
		}
		/// <summary>
		/// Defaults to zero when never set, and no setter requires it to be positive.
		/// </summary>
		public virtual decimal Factor
		{
			get { return _factor; }
			set { _factor = value; }
		}
		public virtual decimal? OrderPrice
		{
			get { return _orderPrice; }
			set { _orderPrice = value; }
		}
		public virtual decimal Price
		{
			get { return _price; }
			set { _price = value; }
		}
		public virtual decimal LocalPrice
		{
			get { return _localPrice; }
			set { _localPrice = value; }
		}
		/// <summary>
		/// No quantity setter compares values, so nothing here holds QtyAccepted plus QtyRejected
		/// equal to QtyReceived or any other total.
		/// </summary>
		public virtual decimal QtyOrdered
		{
			get { return _qtyOrdered; }
			set { _qtyOrdered = value; }
		}
		public virtual decimal QtyShipped
		{
			get { return _qtyShipped; }
			set { _qtyShipped = value; }
		}
		public virtual decimal QtyReceived
		{
			get { return _qtyReceived; }
			set { _qtyReceived = value; }
		}
		public virtual decimal QtyAccepted
		{
			get { return _qtyAccepted; }
			set { _qtyAccepted = value; }
		}
		public virtual decimal QtyRejected
		{
			get { return _qtyRejected; }
			set { _qtyRejected = value; }
		}
		public virtual decimal QtyBilled
		{
			get { return _qtyBilled; }
			set { _qtyBilled = value; }
		}
		public virtual decimal BaseAcceptedQty
		{
			get { return _baseAcceptedQty; }
			set { _baseAcceptedQty = value; }
		}
		public virtual int ComplaintReasonCode
		{
			get { return _complaintReasonCode; }
			set { _complaintReasonCode = value; }
		}
		public virtual decimal TaxRate
		{
			get { return _taxRate; }
			set { _taxRate = value; }
		}
		public virtual decimal? PretaxPrice
		{
			get { return _pretaxPrice; }
			set { _pretaxPrice = value; }
		}
		public virtual decimal PretaxAmount
		{
			get { return _pretaxAmount; }
			set { _pretaxAmount = value; }
		}
		public virtual decimal TaxAmount
		{
			get { return _taxAmount; }
			set { _taxAmount = value; }
		}
		public virtual decimal Amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		public virtual decimal LocalAmount
		{
			get { return _localAmount; }
			set { _localAmount = value; }
		}
		public virtual string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		public virtual int LineStatus
		{
			get { return _lineStatus; }
			set { _lineStatus = value; }
		}
		public virtual DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}
		public virtual DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}
		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}
		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}
		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}
		public virtual Item Item
		{
			get { return _item; }
			set { _item = value; }
		}
		/// <summary>
		/// Setting this back-reference does not add the line to the header's GRDetails, and adding
		/// the line to that list does not set it.
		/// </summary>
		public virtual GR GR
		{
			get { return _gr; }
			set { _gr = value; }
		}
        #endregion

		#region Aggregate Properties
		// 投入产出分配明细
		private IList<GRInvAllocDetail> _gRInvAllocDetails = new List<GRInvAllocDetail>();
		// 收货拒绝明细
		private IList<GRRejectDetail> _gRRejectDetails = new List<GRRejectDetail>();

		/// <summary>
		/// Both lists start empty. Adding an allocation or reject entry here does not set that
		/// entry's GRDetail or GR, so the caller keeps both ends in step.
		/// </summary>
		public virtual IList<GRInvAllocDetail> GRInvAllocDetails
		{
			get { return _gRInvAllocDetails; }
			set { _gRInvAllocDetails = value; }
		}
		public virtual IList<GRRejectDetail> GRRejectDetails
		{
			get { return _gRRejectDetails; }
			set { _gRRejectDetails = value; }
		}
		#endregion
	}
}
