/*
 * Holds one order header as plain settable state: document codes and dates, party and department
 * IDs, pricing, currency, prepayment and tax totals, logistics codes, audit users and timestamps,
 * linked entities, work groups and contacts, and three child lists for addresses, detail lines and
 * terms. Every property is a virtual pass-through to its backing field, so no setter validates,
 * converts or derives another value. GetHashCode is the only logic: it folds most scalar fields
 * into one string and hashes that string, leaving out the object references and child lists. An
 * Order made with the constructor starts with empty child lists, empty-string codes and null
 * optional dates and IDs.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	/// <summary>
	/// [Serializable] lets runtime serializers write every field here, child lists and linked
	/// objects included, so a new field of a type that cannot be serialized would make serializing
	/// an Order fail.
	/// </summary>
	[Serializable]
	public class Order : BusinessBase<int>
	{
		#region 内部变量
		/// <summary>
		/// Plain int fields default to 0, so a zero ID or code cannot be told apart from one that
		/// was never set; only the nullable fields further down can record "not set".
		/// </summary>
		private int _sOBID;
		private int _accPeriod;
		private int _accYear;
		private int _buyerID;
		private int _shipFromID;
		private int _billToID;
		private string _referenceNo;
		private string _customerPONo;
		private string _vendorSONo;
		private int _salesRepID;
		private string _relatedDocCode;
		private int _specialRequestCode;
		private int _revision;
		private int _paymenttermID;
		private int _shipmentTermcode;
		private int _paymentMethodCode;
		private int _shipmentMethodCode;
		/// <summary>
		/// The exchange rate and the local-currency amounts below are stored on their own; nothing
		/// in this class multiplies a foreign amount by the rate to fill its local counterpart, so
		/// callers must keep them consistent.
		/// </summary>
		private decimal _exchangeRate;
		private string _currencyCode;
		private int _fillPriorityCode;
		private int _priceProtectPolicyCode;
		private int _creditStatus;
		private decimal _prepayPercentage;
		private decimal _prepayAmt;
		private decimal _localPrepayAmt;
		private decimal _subTotalAmt;
		private decimal _localSubTotalAmt;
		private decimal _totalAmount;
		private decimal _localTotalAmount;
		private decimal _totalDiscount;
		private decimal _totalDiscountAmt;
		private decimal _totalTaxAmount;
		private decimal _totalWeight;
		private int _salesDeptID;
		private int _purchaseDeptID;
		private int _printNum;
		private string _comments;
		private int _status;
		/// <summary>
		/// The object references from here down start as null and are never appended in
		/// GetHashCode, so changing a linked user, entity, order type, work group or contact leaves
		/// the hash unchanged.
		/// </summary>
		private User _createdUser;
		private User _updatedUser;
		private byte[] _version;
		private Entity _carrierEntity;
		private Entity _entity;
		private Entity _sellerEntity;
		private Entity _buyerEntity;
		private Entity _shipToEntity;
		private OrderType _purchaseOrderType;
		private OrderType _salesOrderType;
		private WorkGroup _purchaseWorkGroup;
		private WorkGroup _salesWorkGroup;
		private Contact _purchaseAgent;
		private Contact _salesRep;
		/// <summary>
		/// These codes start as empty strings rather than null; GetHashCode appends nothing for
		/// either, so an empty code and a null one give the same hash text.
		/// </summary>
		private string _orderCode = string.Empty;
		private string _familyCode = string.Empty;
		/// <summary>
		/// Nullable IDs and dates start null, so "not set" differs from 0 or DateTime.MinValue when
		/// read, though in GetHashCode a null simply appends nothing.
		/// </summary>
		private int? _sourceOrderID = null;
		private int? _originalOrderID = null;
		private DateTime? _documentDate = null;
		private DateTime? _postDate = null;
		private int? _relatedDocType = null;
		private int? _relatedDocID = null;
		private DateTime? _startDate = null;
		private DateTime? _endDate = null;
		private DateTime? _requestDate = null;
		private DateTime? _deliveryDate = null;
		private DateTime? _pricingDate = null;
		private string _creditCheckResult = string.Empty;
		private string _fromPortCode = string.Empty;
		private string _toPortCode = string.Empty;
		private int? _deliverStorageAreaID = null;
		private int? _receiptStorageAreaID = null;
		/// <summary>
		/// new DateTime() equals DateTime.MinValue, which serves as the unset value for these audit
		/// timestamps because they are not nullable.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		private DateTime _updatedDate = new DateTime();
		private int? _tFID = null;
		/// <summary>
		/// Unlike the other nullable fields, the workflow instance ID is not appended in
		/// GetHashCode, so setting it does not change the hash.
		/// </summary>
		private Guid? _workflowInstanceId = null;
		/// <summary>
		/// The child lists are created empty so a new Order can take Add calls at once; the setters
		/// below can still replace them with another list or with null.
		/// </summary>
		private IList<OrderAddress> _orderAddresses = new List<OrderAddress>();
		private IList<OrderDetail> _orderDetails = new List<OrderDetail>();
		private IList<OrderTerm> _orderTerms = new List<OrderTerm>();
		#endregion
		/// <summary>
		/// Leaves every field at its initializer; no property has to be set before the object is
		/// used.
		/// </summary>
		public Order()
		{
		}

		/// <summary>
		/// Builds one string from the full type name followed by the scalar fields in a fixed
		/// order, then returns that string's hash. Values are joined with no separator, so
		/// different splits give the same text: BuyerID 12 with ShipFromID 3 reads "123", as does
		/// BuyerID 1 with ShipFromID 23, so equal hashes do not prove equal orders. Because every
		/// appended field is settable, an Order changed while it is a key in a hash-based set or
		/// dictionary can no longer be found there.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder hashCode = new StringBuilder();
        
			// Starting with the full type name keeps an Order apart from another class that builds
			// its string the same way from matching field text.
			hashCode.Append(GetType().FullName);
			hashCode.Append(_orderCode);
			hashCode.Append(_familyCode);
			hashCode.Append(_sourceOrderID);
			hashCode.Append(_originalOrderID);
			// A set DateTime? is appended through its ToString in the current culture, so the same
			// date can give different hash text under different culture settings.
			hashCode.Append(_documentDate);
			hashCode.Append(_postDate);
			hashCode.Append(_sOBID);
			hashCode.Append(_accPeriod);
			hashCode.Append(_accYear);
			hashCode.Append(_buyerID);
			hashCode.Append(_shipFromID);
			hashCode.Append(_billToID);
			hashCode.Append(_referenceNo);
			hashCode.Append(_customerPONo);
			hashCode.Append(_vendorSONo);
			hashCode.Append(_salesRepID);
			hashCode.Append(_relatedDocType);
			hashCode.Append(_relatedDocID);
			hashCode.Append(_relatedDocCode);
			hashCode.Append(_specialRequestCode);
			hashCode.Append(_revision);
			hashCode.Append(_paymenttermID);
			hashCode.Append(_shipmentTermcode);
			hashCode.Append(_paymentMethodCode);
			hashCode.Append(_shipmentMethodCode);
			hashCode.Append(_startDate);
			hashCode.Append(_endDate);
			hashCode.Append(_requestDate);
			hashCode.Append(_deliveryDate);
			hashCode.Append(_pricingDate);
			// Decimal ToString keeps trailing zeros, so an ExchangeRate of 1.0 and one of 1.00
			// append "1.0" and "1.00" and hash differently even though the two values compare
			// equal.
			hashCode.Append(_exchangeRate);
			hashCode.Append(_currencyCode);
			hashCode.Append(_fillPriorityCode);
			hashCode.Append(_priceProtectPolicyCode);
			hashCode.Append(_creditStatus);
			hashCode.Append(_creditCheckResult);
			hashCode.Append(_prepayPercentage);
			hashCode.Append(_prepayAmt);
			hashCode.Append(_localPrepayAmt);
			hashCode.Append(_subTotalAmt);
			hashCode.Append(_localSubTotalAmt);
			hashCode.Append(_totalAmount);
			hashCode.Append(_localTotalAmount);
			hashCode.Append(_totalDiscount);
			hashCode.Append(_totalDiscountAmt);
			hashCode.Append(_totalTaxAmount);
			hashCode.Append(_totalWeight);
			hashCode.Append(_salesDeptID);
			hashCode.Append(_purchaseDeptID);
			hashCode.Append(_fromPortCode);
			hashCode.Append(_toPortCode);
			hashCode.Append(_deliverStorageAreaID);
			hashCode.Append(_receiptStorageAreaID);
			hashCode.Append(_printNum);
			hashCode.Append(_comments);
			hashCode.Append(_status);
			hashCode.Append(_createdDate);
			hashCode.Append(_updatedDate);
			hashCode.Append(_version);
			hashCode.Append(_tFID);
			// String hash codes are not guaranteed to match across processes or runtime versions,
			// so this result should stay in memory and never be stored.
			return hashCode.ToString().GetHashCode();
		}
		/// <summary>
		/// 订单编码
		/// </summary>
		public virtual string OrderCode
		{
			get { return _orderCode; }
			set { _orderCode = value; }
		}
		/// <summary>
		/// 订单按货号汇总编码
		/// </summary>
		public virtual string FamilyCode
		{
			get { return _familyCode; }
			set { _familyCode = value; }
		}
		/// <summary>
		/// 源订单ID
		/// </summary>
		public virtual int? SourceOrderID
		{
			get { return _sourceOrderID; }
			set { _sourceOrderID = value; }
		}
		/// <summary>
		/// 原始订单ID
		/// </summary>
		public virtual int? OriginalOrderID
		{
			get { return _originalOrderID; }
			set { _originalOrderID = value; }
		}
		/// <summary>
		/// 单据日期
		/// </summary>
		public virtual DateTime? DocumentDate
		{
			get { return _documentDate; }
			set { _documentDate = value; }
		}
		/// <summary>
		/// 过账日期
		/// </summary>
		public virtual DateTime? PostDate
		{
			get { return _postDate; }
			set { _postDate = value; }
		}
		/// <summary>
		/// 账套
		/// </summary>
		public virtual int SOBID
		{
			get { return _sOBID; }
			set { _sOBID = value; }
		}
		/// <summary>
		/// 会计期间
		/// </summary>
		public virtual int AccPeriod
		{
			get { return _accPeriod; }
			set { _accPeriod = value; }
		}
		/// <summary>
		/// 会计年度
		/// </summary>
		public virtual int AccYear
		{
			get { return _accYear; }
			set { _accYear = value; }
		}
		/// <summary>
		/// 客户
		/// </summary>
		public virtual int BuyerID
		{
			get { return _buyerID; }
			// BuyerID is a plain number kept apart from BuyerEntity; setting one does not update
			// the other.
			set { _buyerID = value; }
		}
		/// <summary>
		/// 发货方
		/// </summary>
		public virtual int ShipFromID
		{
			get { return _shipFromID; }
			set { _shipFromID = value; }
		}
		/// <summary>
		/// 开票方
		/// </summary>
		public virtual int BillToID
		{
			get { return _billToID; }
			// Kept apart from the Entity property, which holds the bill-to object; neither setter
			// updates the other.
			set { _billToID = value; }
		}
		/// <summary>
		/// 单据交易编码
		/// </summary>
		public virtual string ReferenceNo
		{
			get { return _referenceNo; }
			set { _referenceNo = value; }
		}
		/// <summary>
		/// 客户PO单号
		/// </summary>
		public virtual string CustomerPONo
		{
			get { return _customerPONo; }
			set { _customerPONo = value; }
		}
		/// <summary>
		/// 对方SO单号
		/// </summary>
		public virtual string VendorSONo
		{
			get { return _vendorSONo; }
			set { _vendorSONo = value; }
		}
		/// <summary>
		/// 销售工作组
		/// </summary>
		public virtual WorkGroup SalesWorkGroup
		{
			get { return _salesWorkGroup; }
			set { _salesWorkGroup = value; }
		}
		/// <summary>
		/// 采购工作组
		/// </summary>
		public virtual WorkGroup PurchaseWorkGroup
		{
			get { return _purchaseWorkGroup; }
			set { _purchaseWorkGroup = value; }
		}
		/// <summary>
		/// 采购员
		/// </summary>
		public virtual Contact PurchaseAgent
		{
			get { return _purchaseAgent; }
			set { _purchaseAgent = value; }
		}
		/// <summary>
		/// 销售员
		/// </summary>
		public virtual Contact SalesRep
		{
			get { return _salesRep; }
			set { _salesRep = value; }
		}
		/// <summary>
		/// 销售员
		/// </summary>
		public virtual int SalesRepID
		{
			get { return _salesRepID; }
			// Stored apart from SalesRep: setting the ID does not load or replace the Contact, nor
			// the reverse, so the two can disagree unless the caller sets both.
			set { _salesRepID = value; }
		}
		/// <summary>
		/// 相关单据类型
		/// </summary>
		public virtual int? RelatedDocType
		{
			get { return _relatedDocType; }
			set { _relatedDocType = value; }
		}
		/// <summary>
		/// 相关单据ID
		/// </summary>
		public virtual int? RelatedDocID
		{
			get { return _relatedDocID; }
			set { _relatedDocID = value; }
		}
		/// <summary>
		/// 相关单据编码
		/// </summary>
		public virtual string RelatedDocCode
		{
			get { return _relatedDocCode; }
			set { _relatedDocCode = value; }
		}
		/// <summary>
		/// 特殊指令
		/// </summary>
		public virtual int SpecialRequestCode
		{
			get { return _specialRequestCode; }
			set { _specialRequestCode = value; }
		}
		/// <summary>
		/// 修订号
		/// </summary>
		public virtual int Revision
		{
			get { return _revision; }
			// Nothing in this class increments the revision; it changes only when a caller sets
			// it.
			set { _revision = value; }
		}
		/// <summary>
		/// 付款条件
		/// </summary>
		public virtual int PaymenttermID
		{
			get { return _paymenttermID; }
			set { _paymenttermID = value; }
		}
		/// <summary>
		/// 贸易术语
		/// </summary>
		public virtual int ShipmentTermcode
		{
			get { return _shipmentTermcode; }
			set { _shipmentTermcode = value; }
		}
		/// <summary>
		/// 付款方式
		/// </summary>
		public virtual int PaymentMethodCode
		{
			get { return _paymentMethodCode; }
			set { _paymentMethodCode = value; }
		}
		/// <summary>
		/// 运输方式
		/// </summary>
		public virtual int ShipmentMethodCode
		{
			get { return _shipmentMethodCode; }
			set { _shipmentMethodCode = value; }
		}
		/// <summary>
		/// 起始日期
		/// </summary>
		public virtual DateTime? StartDate
		{
			get { return _startDate; }
			set { _startDate = value; }
		}
		/// <summary>
		/// 结束日期
		/// </summary>
		public virtual DateTime? EndDate
		{
			get { return _endDate; }
			set { _endDate = value; }
		}
		/// <summary>
		/// 需求日期
		/// </summary>
		public virtual DateTime? RequestDate
		{
			get { return _requestDate; }
			set { _requestDate = value; }
		}
		/// <summary>
		/// 允许交货日期
		/// </summary>
		public virtual DateTime? DeliveryDate
		{
			get { return _deliveryDate; }
			set { _deliveryDate = value; }
		}
		/// <summary>
		/// 定价日期
		/// </summary>
		public virtual DateTime? PricingDate
		{
			get { return _pricingDate; }
			set { _pricingDate = value; }
		}
		/// <summary>
		/// 汇率
		/// </summary>
		public virtual decimal ExchangeRate
		{
			get { return _exchangeRate; }
			set { _exchangeRate = value; }
		}
		/// <summary>
		/// 订单货币
		/// </summary>
		public virtual string CurrencyCode
		{
			get { return _currencyCode; }
			set { _currencyCode = value; }
		}
		/// <summary>
		/// 交货优先权
		/// </summary>
		public virtual int FillPriorityCode
		{
			get { return _fillPriorityCode; }
			set { _fillPriorityCode = value; }
		}
		/// <summary>
		/// 价格保护策略
		/// </summary>
		public virtual int PriceProtectPolicyCode
		{
			get { return _priceProtectPolicyCode; }
			set { _priceProtectPolicyCode = value; }
		}
		/// <summary>
		/// 信用状态
		/// </summary>
		public virtual int CreditStatus
		{
			get { return _creditStatus; }
			set { _creditStatus = value; }
		}
		/// <summary>
		/// 信用评估结果
		/// </summary>
		public virtual string CreditCheckResult
		{
			get { return _creditCheckResult; }
			set { _creditCheckResult = value; }
		}
		/// <summary>
		/// 预付款比例
		/// </summary>
		public virtual decimal PrepayPercentage
		{
			get { return _prepayPercentage; }
			// The percentage, PrepayAmt and LocalPrepayAmt are stored as given; none is computed
			// from the others or from TotalAmount.
			set { _prepayPercentage = value; }
		}
		/// <summary>
		/// 预付款金额
		/// </summary>
		public virtual decimal PrepayAmt
		{
			get { return _prepayAmt; }
			set { _prepayAmt = value; }
		}
		/// <summary>
		/// 本币预付款金额
		/// </summary>
		public virtual decimal LocalPrepayAmt
		{
			get { return _localPrepayAmt; }
			set { _localPrepayAmt = value; }
		}
		/// <summary>
		/// 不含税金额
		/// </summary>
		public virtual decimal SubTotalAmt
		{
			get { return _subTotalAmt; }
			set { _subTotalAmt = value; }
		}
		/// <summary>
		/// 本币不含税金额
		/// </summary>
		public virtual decimal LocalSubTotalAmt
		{
			get { return _localSubTotalAmt; }
			set { _localSubTotalAmt = value; }
		}
		/// <summary>
		/// 含税总金额
		/// </summary>
		public virtual decimal TotalAmount
		{
			get { return _totalAmount; }
			// Totals are not recomputed from OrderDetails; adding or changing a detail line leaves
			// them as they were until a caller sets them.
			set { _totalAmount = value; }
		}
		/// <summary>
		/// 本币含税总金额
		/// </summary>
		public virtual decimal LocalTotalAmount
		{
			get { return _localTotalAmount; }
			set { _localTotalAmount = value; }
		}
		/// <summary>
		/// 总折扣
		/// </summary>
		public virtual decimal TotalDiscount
		{
			get { return _totalDiscount; }
			set { _totalDiscount = value; }
		}
		/// <summary>
		/// 总折扣额
		/// </summary>
		public virtual decimal TotalDiscountAmt
		{
			get { return _totalDiscountAmt; }
			set { _totalDiscountAmt = value; }
		}
		/// <summary>
		/// 总税额
		/// </summary>
		public virtual decimal TotalTaxAmount
		{
			get { return _totalTaxAmount; }
			set { _totalTaxAmount = value; }
		}
		/// <summary>
		/// 总重量
		/// </summary>
		public virtual decimal TotalWeight
		{
			get { return _totalWeight; }
			set { _totalWeight = value; }
		}
		/// <summary>
		/// 销售部门
		/// </summary>
		public virtual int SalesDeptID
		{
			get { return _salesDeptID; }
			set { _salesDeptID = value; }
		}
		/// <summary>
		/// 采购部门
		/// </summary>
		public virtual int PurchaseDeptID
		{
			get { return _purchaseDeptID; }
			set { _purchaseDeptID = value; }
		}
		/// <summary>
		/// 起运港
		/// </summary>
		public virtual string FromPortCode
		{
			get { return _fromPortCode; }
			set { _fromPortCode = value; }
		}
		/// <summary>
		/// 目的港
		/// </summary>
		public virtual string ToPortCode
		{
			get { return _toPortCode; }
			set { _toPortCode = value; }
		}
		/// <summary>
		/// 出货仓库
		/// </summary>
		public virtual int? DeliverStorageAreaID
		{
			get { return _deliverStorageAreaID; }
			set { _deliverStorageAreaID = value; }
		}
		/// <summary>
		/// 到货仓库
		/// </summary>
		public virtual int? ReceiptStorageAreaID
		{
			get { return _receiptStorageAreaID; }
			set { _receiptStorageAreaID = value; }
		}
		/// <summary>
		/// 打印次数
		/// </summary>
		public virtual int PrintNum
		{
			get { return _printNum; }
			// Nothing here increments the print count; it changes only when a caller sets it.
			set { _printNum = value; }
		}
		/// <summary>
		/// 备注
		/// </summary>
		public virtual string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		/// <summary>
		/// 订单状态
		/// </summary>
		public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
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
			// Getter and setter pass the array reference itself, so changing its bytes after
			// reading it also changes this order's value.
			set { _version = value; }
		}
		/// <summary>
		/// Carrier
		/// </summary>
		public virtual Entity CarrierEntity
		{
			get { return _carrierEntity; }
			set { _carrierEntity = value; }
		}
		/// <summary>
		/// Bill To
		/// </summary>
		public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		/// <summary>
		/// Seller
		/// </summary>
		public virtual Entity SellerEntity
		{
			get { return _sellerEntity; }
			set { _sellerEntity = value; }
		}
		/// <summary>
		/// Buyer
		/// </summary>
		public virtual Entity BuyerEntity
		{
			get { return _buyerEntity; }
			set { _buyerEntity = value; }
		}
		/// <summary>
		/// Ship To
		/// </summary>
		public virtual Entity ShipToEntity
		{
			get { return _shipToEntity; }
			set { _shipToEntity = value; }
		}
		/// <summary>
		/// 采购单类型
		/// </summary>
		public virtual OrderType PurchaseOrderType
		{
			get { return _purchaseOrderType; }
			set { _purchaseOrderType = value; }
		}
		/// <summary>
		/// 销售单类型
		/// </summary>
		public virtual OrderType SalesOrderType
		{
			get { return _salesOrderType; }
			set { _salesOrderType = value; }
		}
		/// <summary>
		/// 订单地址
		/// </summary>
		public virtual IList<OrderAddress> OrderAddresses
		{
			get { return _orderAddresses; }
			// Replaces the list object with no null check; after setting null, OrderAddresses
			// returns null and calling Add on it throws. Each OrderAddress keeps its own Order
			// reference, which this setter does not update.
			set { _orderAddresses = value; }
		}
		/// <summary>
		/// 订单明细
		/// </summary>
		public virtual IList<OrderDetail> OrderDetails
		{
			get { return _orderDetails; }
			// Same rule as OrderAddresses: the new list, null included, is stored as given.
			set { _orderDetails = value; }
		}
		/// <summary>
		/// 订单条款
		/// </summary>
		public virtual IList<OrderTerm> OrderTerms
		{
			get { return _orderTerms; }
			set { _orderTerms = value; }
		}
		/// <summary>
		/// 报关单ID
		/// </summary>
		public virtual int? TFID
		{
			get { return _tFID; }
			set { _tFID = value; }
		}
		/// <summary>
		/// 审批工作流实例ID
		/// </summary>
		public virtual Guid? WorkflowInstanceId
		{
			get { return _workflowInstanceId; }
			set { _workflowInstanceId = value; }
		}
	}
}
