/*
 * Holds one goods-receipt header as mutable fields behind virtual get/set properties, with three
 * child lists of receipt lines, allocation entries and reject entries. Each of those item types
 * carries its own back-reference to a GR. No property validates or derives anything: every setter
 * stores the value as given and every getter returns it unchanged. Pretax, tax and total amounts
 * therefore agree only if callers set them together. GetHashCode builds a string from the type
 * name and the scalar fields declared here, then hashes it, so the hash follows the current field
 * values.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	/// <summary>
	/// Binary serialization of a marked class covers every instance field, including the User,
	/// Entity and Department references and the three child lists, so those objects are serialized
	/// with the header and must be serializable themselves.
	/// </summary>
	[Serializable]
	public class GR : TELRAVIK.Framework.DataAccess.BusinessBase<int>
	{
		/// <summary>
		/// Leaves every field at its initializer. The dates start at DateTime.MinValue, and GRCode,
		/// CurrencyCode and RelatedDocCode start as empty strings. The other strings, the nullable
		/// ids and the references start at null, the numbers at zero, and the child lists empty.
		/// </summary>
		public GR()
		{
		}

		/// <summary>
		/// Concatenates the runtime type's full name and the scalar fields, in declaration order
		/// and with no separator, then returns that string's hash. Adjacent numbers run together:
		/// SOBID 12 followed by AccYear 3 gives "123", the same as SOBID 1 with AccYear 23. The
		/// user, entity and department references and the child lists are left out. Every appended
		/// field is mutable, so a GR must not be changed while it is a key in a hash-based
		/// collection.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			
			// GetType means a subclass instance starts the string with its own type name, so it
			// hashes differently from a plain GR with the same field values.
			builder.Append(this.GetType().FullName);
			
			// 单据编号
			builder.Append(_gRCode);
			// 单据日期
			builder.Append(_documentDate);
			// 币种代码
			builder.Append(_currencyCode);
			// 本位币汇率
			builder.Append(_exchangeRate);
			// 记账日期
			builder.Append(_postDate);
			// 账套ID
			builder.Append(_sOBID);
			// 会计年
			builder.Append(_accYear);
			// 会计期间
			builder.Append(_accPeriod);
			// 工作组
			builder.Append(_workGroupID);
			// 采购员ID
			builder.Append(_purchaseAgentID);
			// 单据类型
			builder.Append(_relatedDocType);
			// 单据号码
			builder.Append(_relatedDocCode);
			// 单据内码
			builder.Append(_relatedDocID);
			// 订单ID
			builder.Append(_orderID);
			// 订单号
			builder.Append(_orderCode);
			// 版本号
			builder.Append(_revision);
			// 参考信息
			builder.Append(_refrenceNo);
			// 默认库位id
			builder.Append(_storageAreaID);
			// 收获原因代码
			builder.Append(_receiptReason);
			// 采购类别id
			builder.Append(_orderTypeID);
			// 装运条款
			builder.Append(_shipmentTermCode);
			// 装运方式
			builder.Append(_shipmentMethodCode);
			// 付款条款
			builder.Append(_paymentTermID);
			// 付款方式
			builder.Append(_paymentMethodCode);
			// 起运口岸代码
			builder.Append(_fromPortCode);
			// 目的口岸代码
			builder.Append(_toPortCode);
			// 未税金额
			builder.Append(_pretaxAmount);
			// 税额
			builder.Append(_taxAmount);
			// 含税金额
			builder.Append(_totalAmount);
			// 本币含税金额
			builder.Append(_totalLocalAmount);
			// 备注
			builder.Append(_comments);
			// 打印数
			builder.Append(_printNum);
			// 单据单状态
			builder.Append(_status);
			// 创建日期
			builder.Append(_createdDate);
			// 更新日期
			builder.Append(_updatedDate);
			// 版本号
			builder.Append(_version);
						
			// Decimals and dates are appended as text in the current culture. A decimal 1.0 and
			// 1.00 therefore give different strings and different hashes though equal in value. A
			// null string or nullable id adds nothing. A non-null byte array adds its type name
			// rather than its bytes, so Version only matters by being null or not.
			return builder.ToString().GetHashCode();
		}
		#region Persistent Properties
		// 单据编号
		private string _gRCode = String.Empty;
		// 单据日期
		private DateTime _documentDate = DateTime.MinValue;
		// 币种代码
		private string _currencyCode = String.Empty;
		// 本位币汇率
		private decimal _exchangeRate;
		// 记账日期
		private DateTime _postDate = DateTime.MinValue;
		// 账套ID
		private int _sOBID;
		// 会计年
		private int _accYear;
		// 会计期间
		private int _accPeriod;
		// 工作组
		private int _workGroupID;
		// 采购员ID
		private int _purchaseAgentID;
		// 单据类型
		private int _relatedDocType;
		// 单据号码
		private string _relatedDocCode = String.Empty;
		// 单据内码
		private int _relatedDocID;
		// 订单ID
		private int? _orderID = null;
		// 订单号
		private string _orderCode;
		// 版本号
		private int? _revision = null;
		// 参考信息
		private string _refrenceNo;
		// 默认库位id
		private int? _storageAreaID = null;
		// 收获原因代码
		private int _receiptReason;
		// 采购类别id
		private int _orderTypeID;
		// 装运条款
		private int _shipmentTermCode;
		// 装运方式
		private int _shipmentMethodCode;
		// 付款条款
		private int _paymentTermID;
		// 付款方式
		private int _paymentMethodCode;
		// 起运口岸代码
		private string _fromPortCode;
		// 目的口岸代码
		private string _toPortCode;
		// 未税金额
		private decimal _pretaxAmount;
		// 税额
		private decimal _taxAmount;
		// 含税金额
		private decimal _totalAmount;
		// 本币含税金额
		private decimal _totalLocalAmount;
		// 备注
		private string _comments;
		// 打印数
		private int _printNum;
		// 单据单状态
		private int _status;
		// 创建日期
		private DateTime _createdDate = DateTime.MinValue;
		// 更新日期
		private DateTime _updatedDate = DateTime.MinValue;
		// 创建人信息
		private User _createdUser;
		// 更新人信息
		private User _updatedUser;
		// 版本号
		private byte[] _version;
		// 开票/发票单位
		private Entity _billToEntity;
		// 采购方信息
		private Entity _buyerEntity;
		// 承运商
		private Entity _carrierEntity;
		// 实体管理对象
		private Entity _entity;
		// 卖方信息
		private Entity _sellerEntity;
		// 发货人信息
		private Entity _shipFromEntity;
		// 收货人信息
		private Entity _shipToEntity;
		// 部门
		private Department _department;

		public virtual string GRCode
		{
			get { return _gRCode; }
			set { _gRCode = value; }
		}
		public virtual DateTime DocumentDate
		{
			get { return _documentDate; }
			set { _documentDate = value; }
		}
		public virtual string CurrencyCode
		{
			get { return _currencyCode; }
			set { _currencyCode = value; }
		}
		/// <summary>
		/// No setter derives one amount from another, so changing ExchangeRate leaves
		/// TotalLocalAmount as it was.
		/// </summary>
		public virtual decimal ExchangeRate
		{
			get { return _exchangeRate; }
			set { _exchangeRate = value; }
		}
		public virtual DateTime PostDate
		{
			get { return _postDate; }
			set { _postDate = value; }
		}
		public virtual int SOBID
		{
			get { return _sOBID; }
			set { _sOBID = value; }
		}
		public virtual int AccYear
		{
			get { return _accYear; }
			set { _accYear = value; }
		}
		public virtual int AccPeriod
		{
			get { return _accPeriod; }
			set { _accPeriod = value; }
		}
		public virtual int WorkGroupID
		{
			get { return _workGroupID; }
			set { _workGroupID = value; }
		}
		public virtual int PurchaseAgentID
		{
			get { return _purchaseAgentID; }
			set { _purchaseAgentID = value; }
		}
		public virtual int RelatedDocType
		{
			get { return _relatedDocType; }
			set { _relatedDocType = value; }
		}
		public virtual string RelatedDocCode
		{
			get { return _relatedDocCode; }
			set { _relatedDocCode = value; }
		}
		public virtual int RelatedDocID
		{
			get { return _relatedDocID; }
			set { _relatedDocID = value; }
		}
		/// <summary>
		/// Nullable, unlike RelatedDocID, so a receipt can carry no order id, and a null here
		/// appends nothing to the hash string.
		/// </summary>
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
		public virtual int? Revision
		{
			get { return _revision; }
			set { _revision = value; }
		}
		public virtual string RefrenceNo
		{
			get { return _refrenceNo; }
			set { _refrenceNo = value; }
		}
		public virtual int? StorageAreaID
		{
			get { return _storageAreaID; }
			set { _storageAreaID = value; }
		}
		public virtual int ReceiptReason
		{
			get { return _receiptReason; }
			set { _receiptReason = value; }
		}
		public virtual int OrderTypeID
		{
			get { return _orderTypeID; }
			set { _orderTypeID = value; }
		}
		public virtual int ShipmentTermCode
		{
			get { return _shipmentTermCode; }
			set { _shipmentTermCode = value; }
		}
		public virtual int ShipmentMethodCode
		{
			get { return _shipmentMethodCode; }
			set { _shipmentMethodCode = value; }
		}
		public virtual int PaymentTermID
		{
			get { return _paymentTermID; }
			set { _paymentTermID = value; }
		}
		public virtual int PaymentMethodCode
		{
			get { return _paymentMethodCode; }
			set { _paymentMethodCode = value; }
		}
		public virtual string FromPortCode
		{
			get { return _fromPortCode; }
			set { _fromPortCode = value; }
		}
		public virtual string ToPortCode
		{
			get { return _toPortCode; }
			set { _toPortCode = value; }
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
		public virtual decimal TotalAmount
		{
			get { return _totalAmount; }
			set { _totalAmount = value; }
		}
		public virtual decimal TotalLocalAmount
		{
			get { return _totalLocalAmount; }
			set { _totalLocalAmount = value; }
		}
		public virtual string Comments
		{
			get { return _comments; }
			set { _comments = value; }
		}
		public virtual int PrintNum
		{
			get { return _printNum; }
			set { _printNum = value; }
		}
		/// <summary>
		/// Any int is accepted, and no set of valid status values is enforced here.
		/// </summary>
		public virtual int Status
		{
			get { return _status; }
			set { _status = value; }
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
		/// <summary>
		/// The array is stored and returned by reference, so editing its contents through the
		/// getter changes this object's array.
		/// </summary>
		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}
		public virtual Entity BillToEntity
		{
			get { return _billToEntity; }
			set { _billToEntity = value; }
		}
		public virtual Entity BuyerEntity
		{
			get { return _buyerEntity; }
			set { _buyerEntity = value; }
		}
		public virtual Entity CarrierEntity
		{
			get { return _carrierEntity; }
			set { _carrierEntity = value; }
		}
		public virtual Entity Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
		public virtual Entity SellerEntity
		{
			get { return _sellerEntity; }
			set { _sellerEntity = value; }
		}
		public virtual Entity ShipFromEntity
		{
			get { return _shipFromEntity; }
			set { _shipFromEntity = value; }
		}
		public virtual Entity ShipToEntity
		{
			get { return _shipToEntity; }
			set { _shipToEntity = value; }
		}
		public virtual Department Department
		{
			get { return _department; }
			set { _department = value; }
		}
        #endregion

		#region Aggregate Properties
		// 明细
		private IList<GRDetail> _gRDetails = new List<GRDetail>();
		// 投入产出明细
		private IList<GRInvAllocDetail> _gRInvAllocDetails = new List<GRInvAllocDetail>();
		// 扣款明细
		private IList<GRRejectDetail> _gRRejectDetails = new List<GRRejectDetail>();

		/// <summary>
		/// Starts as an empty List, so items can be added to a new GR without a null check, but the
		/// setter accepts any list, null included. Adding a GRDetail here does not set that
		/// detail's GR property, so the caller must set both sides.
		/// </summary>
		public virtual IList<GRDetail> GRDetails
		{
			get { return _gRDetails; }
			set { _gRDetails = value; }
		}
		/// <summary>
		/// Same rules as GRDetails: empty at construction, replaceable through the setter, and no
		/// link kept to each entry's GR or GRDetail reference.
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
