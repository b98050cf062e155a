/*
 * Holds one order line as a persistent entity. It carries the item identity, line number and
 * status, a set of quantity counters, and prices and amounts in order and local terms. It also
 * carries tax figures, dates, audit users, and links to its Order, Item, purchase plans and plan
 * details. Every property is a plain virtual get/set over a private field, with no checks and no
 * derived values, so callers must keep quantities and amounts consistent with each other.
 * GetHashCode joins the scalar fields into one string and hashes it, leaving out the user, item,
 * order and list references. OrderDetailManager and OrderManager query it by the property names
 * Item, Order and LineNum.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
  /// <summary>
  /// A class represent OrderDetail entity
  /// </summary>
  [Serializable]
  public class OrderDetail :  BusinessBase<Int32>
  {
    /// <summary>
    /// Value-type fields start at zero and nullable ones at no value, so a new line reports zero
    /// quantities, prices and amounts and no line number until set. Nothing here recomputes one
    /// figure when a related one changes.
    /// </summary>
    private Int32 _stdItemID = default(Int32);
    private String _itemCode = default(String);
    private Nullable<Int32> _lineNum = default(Nullable<Int32>);
    private Int32 _lineType = default(Int32);
    private Int32 _lineStatus = default(Int32);
    private Decimal _orderQty = default(Decimal);
    private Nullable<Decimal> _originalPOQty = default(Nullable<Decimal>);
    private Decimal _baseOrderQty = default(Decimal);
    private Decimal _suggestedQty = default(Decimal);
    private Decimal _releasedQty = default(Decimal);
    private Decimal _deliveredQty = default(Decimal);
    private Decimal _deliveredAmount = default(Decimal);
    private Decimal _pickedQty = default(Decimal);
    private Decimal _shippedQty = default(Decimal);
    private Decimal _invoicedQty = default(Decimal);
    private Decimal _receivedQty = default(Decimal);
    private Decimal _checkedInQty = default(Decimal);
    private Decimal _complainedQty = default(Decimal);
    private Decimal _remediedQty = default(Decimal);
    /// <summary>
    /// Unlike the other strings, which start null, the unit code starts empty. In GetHashCode both
    /// null and empty append nothing, so they hash alike.
    /// </summary>
    private String _uMCode = string.Empty;
    private Decimal _factor = default(Decimal);
    private Nullable<Decimal> _listPrice = default(Nullable<Decimal>);
    private Nullable<Decimal> _unitPrice = default(Nullable<Decimal>);
    private Decimal _discount = default(Decimal);
    private Decimal _discountAmt = default(Decimal);
    private Decimal _lineNetPrice = default(Decimal);
    private Decimal _netPrice = default(Decimal);
    private Decimal _localNetPrice = default(Decimal);
    private Decimal _localLineNetPrice = default(Decimal);
    /// <summary>
    /// new Nullable&lt;DateTime&gt;() has no value, the same as null.
    /// </summary>
    private Nullable<DateTime> _pricingDate = new Nullable<DateTime>();
    private Decimal _amount = default(Decimal);
    private Decimal _netAmount = default(Decimal);
    private Decimal _localNetAmount = default(Decimal);
    private Decimal _localAmount = default(Decimal);
    private Decimal _taxRate = default(Decimal);
    private Decimal _pretaxPrice = default(Decimal);
    private Decimal _taxAmount = default(Decimal);
    private Decimal _pretaxAmount = default(Decimal);
    private Nullable<Int32> _storageAreaID = default(Nullable<Int32>);
    private Nullable<DateTime> _requestDate = new Nullable<DateTime>();
    private Int32 _shipToID = default(Int32);
    private String _lotNo = default(String);
    private Nullable<Int32> _sourceOrderID = default(Nullable<Int32>);
    private Nullable<Int32> _sourceOrderDetailID = default(Nullable<Int32>);
    private String _creditCheckResult = default(String);
    private String _comments = default(String);
    /// <summary>
    /// Audit data: the created and updated users are left out of GetHashCode, while the created and
    /// updated dates are included.
    /// </summary>
    private User _createdUser = default(User);
    private DateTime _createdDate = default(DateTime);
    private User _updatedUser = default(User);
    private DateTime _updatedDate = default(DateTime);
    /// <summary>
    /// The setter stores the caller's array reference, so later changes to that array show through
    /// Version.
    /// </summary>
    private Byte[] _version = default(Byte[]);
    /// <summary>
    /// Fully qualified to pick the Item type from the BA namespace. OrderDetailManager.GetByItemID
    /// joins through this property by the name Item.
    /// </summary>
    private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item = default(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item);
    private Order _order = default(Order);
    /// <summary>
    /// Both collections start as empty lists, so a new instance returns an empty list rather than
    /// null until a setter replaces it.
    /// </summary>
    private IList<PurchasePlan> _purchasePlans = new List<PurchasePlan>();
    private IList<OrderPlanDetail> _orderPlanDetails = new List<OrderPlanDetail>();

    /// <summary>
    /// NHibernate needs a parameterless constructor to build the entities it loads, such as those
    /// returned by OrderDetailManager. Every field keeps its initializer.
    /// </summary>
    public OrderDetail() {}

    /// <summary>
    /// Identity hash code, suitable for use in hashing algorithms and data structures like a hash table
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="OrderDetail"/>
    /// </returns>
    public override Int32 GetHashCode()
    {
      // Builds one string from the type name and every scalar field in declaration order, then
      // hashes that string. The Id from BusinessBase and the references to users, item, order and
      // both lists are not included.
      StringBuilder strHashCode = new StringBuilder();
      // GetType() gives the runtime type. A subclass instance, such as a proxy, with the same
      // field values therefore yields a different string and hash.
      strHashCode.Append(this.GetType().FullName);
      // Values are joined with no separator. StdItemID 12 with ItemCode "3" and StdItemID 1 with
      // ItemCode "23" both contribute "123", so if all other fields match, the two hash the same.
      strHashCode.Append(this._stdItemID);
      strHashCode.Append(this._itemCode);
      // A LineNum with no value appends nothing, and so does every other null nullable, string or
      // array field below.
      strHashCode.Append(this._lineNum);
      strHashCode.Append(this._lineType);
      strHashCode.Append(this._lineStatus);
      // Decimals are appended as current-culture text that keeps their scale. OrderQty 1.5 and
      // 1.50 are equal values but give different strings and, in general, different hashes.
      strHashCode.Append(this._orderQty);
      // A missing OriginalPOQty appends nothing, while zero appends "0", so the two hash
      // differently.
      strHashCode.Append(this._originalPOQty);
      strHashCode.Append(this._baseOrderQty);
      strHashCode.Append(this._suggestedQty);
      strHashCode.Append(this._releasedQty);
      strHashCode.Append(this._deliveredQty);
      strHashCode.Append(this._deliveredAmount);
      strHashCode.Append(this._pickedQty);
      strHashCode.Append(this._shippedQty);
      strHashCode.Append(this._invoicedQty);
      strHashCode.Append(this._receivedQty);
      strHashCode.Append(this._checkedInQty);
      strHashCode.Append(this._complainedQty);
      strHashCode.Append(this._remediedQty);
      strHashCode.Append(this._uMCode);
      strHashCode.Append(this._factor);
      strHashCode.Append(this._listPrice);
      strHashCode.Append(this._unitPrice);
      strHashCode.Append(this._discount);
      strHashCode.Append(this._discountAmt);
      strHashCode.Append(this._lineNetPrice);
      strHashCode.Append(this._netPrice);
      strHashCode.Append(this._localNetPrice);
      strHashCode.Append(this._localLineNetPrice);
      strHashCode.Append(this._pricingDate);
      strHashCode.Append(this._amount);
      strHashCode.Append(this._netAmount);
      strHashCode.Append(this._localNetAmount);
      strHashCode.Append(this._localAmount);
      strHashCode.Append(this._taxRate);
      strHashCode.Append(this._pretaxPrice);
      strHashCode.Append(this._taxAmount);
      strHashCode.Append(this._pretaxAmount);
      strHashCode.Append(this._storageAreaID);
      strHashCode.Append(this._requestDate);
      strHashCode.Append(this._shipToID);
      strHashCode.Append(this._lotNo);
      strHashCode.Append(this._sourceOrderID);
      strHashCode.Append(this._sourceOrderDetailID);
      strHashCode.Append(this._creditCheckResult);
      strHashCode.Append(this._comments);
      // Dates are appended in their default current-culture text, which has no fractions of a
      // second. Two dates differing only in milliseconds add the same text.
      strHashCode.Append(this._createdDate);
      strHashCode.Append(this._updatedDate);
      // A non-null byte array appends its type name, not its bytes, so Version only adds whether
      // it is set.
      strHashCode.Append(this._version);

      // Every appended field is mutable through its setter, so the hash changes whenever one of
      // them changes. An instance must not be modified while it sits in a hashed collection, or it
      // can no longer be found there.
      return strHashCode.ToString().GetHashCode();
    }

    /// <summary>
    /// StdItemID property.
    /// </summary>
    public virtual Int32 StdItemID
    {
      get { return _stdItemID; }
      set { _stdItemID = value; }
    }

    /// <summary>
    /// ItemCode property.
    /// </summary>
    public virtual String ItemCode
    {
      get { return _itemCode; }
      set { _itemCode = value; }
    }

    /// <summary>
    /// LineNum property.
    /// </summary>
    public virtual Nullable<Int32> LineNum
    {
      // Nullable. OrderManager.GetMaxLineNumberById takes the maximum of this property, by the
      // name LineNum, over an order's lines.
      get { return _lineNum; }
      set { _lineNum = value; }
    }

    /// <summary>
    /// LineType property.
    /// </summary>
    public virtual Int32 LineType
    {
      get { return _lineType; }
      set { _lineType = value; }
    }

    /// <summary>
    /// LineStatus property.
    /// </summary>
    public virtual Int32 LineStatus
    {
      get { return _lineStatus; }
      set { _lineStatus = value; }
    }

    /// <summary>
    /// OrderQty property.
    /// </summary>
    public virtual Decimal OrderQty
    {
      get { return _orderQty; }
      set { _orderQty = value; }
    }

    /// <summary>
    /// OriginalPOQty property.
    /// </summary>
    public virtual Nullable<Decimal> OriginalPOQty
    {
      // The only nullable quantity, so for this field no value is kept distinct from zero.
      get { return _originalPOQty; }
      set { _originalPOQty = value; }
    }

    /// <summary>
    /// BaseOrderQty property.
    /// </summary>
    public virtual Decimal BaseOrderQty
    {
      get { return _baseOrderQty; }
      set { _baseOrderQty = value; }
    }

    /// <summary>
    /// SuggestedQty property.
    /// </summary>
    public virtual Decimal SuggestedQty
    {
      get { return _suggestedQty; }
      set { _suggestedQty = value; }
    }

    /// <summary>
    /// ReleasedQty property.
    /// </summary>
    public virtual Decimal ReleasedQty
    {
      get { return _releasedQty; }
      set { _releasedQty = value; }
    }

    /// <summary>
    /// DeliveredQty property.
    /// </summary>
    public virtual Decimal DeliveredQty
    {
      get { return _deliveredQty; }
      set { _deliveredQty = value; }
    }

    /// <summary>
    /// DeliveredAmount property.
    /// </summary>
    public virtual Decimal DeliveredAmount
    {
      get { return _deliveredAmount; }
      set { _deliveredAmount = value; }
    }

    /// <summary>
    /// PickedQty property.
    /// </summary>
    public virtual Decimal PickedQty
    {
      get { return _pickedQty; }
      set { _pickedQty = value; }
    }

    /// <summary>
    /// ShippedQty property.
    /// </summary>
    public virtual Decimal ShippedQty
    {
      get { return _shippedQty; }
      set { _shippedQty = value; }
    }

    /// <summary>
    /// InvoicedQty property.
    /// </summary>
    public virtual Decimal InvoicedQty
    {
      get { return _invoicedQty; }
      set { _invoicedQty = value; }
    }

    /// <summary>
    /// ReceivedQty property.
    /// </summary>
    public virtual Decimal ReceivedQty
    {
      get { return _receivedQty; }
      set { _receivedQty = value; }
    }

    /// <summary>
    /// CheckedInQty property.
    /// </summary>
    public virtual Decimal CheckedInQty
    {
      get { return _checkedInQty; }
      set { _checkedInQty = value; }
    }

    /// <summary>
    /// ComplainedQty property.
    /// </summary>
    public virtual Decimal ComplainedQty
    {
      get { return _complainedQty; }
      set { _complainedQty = value; }
    }

    /// <summary>
    /// RemediedQty property.
    /// </summary>
    public virtual Decimal RemediedQty
    {
      get { return _remediedQty; }
      set { _remediedQty = value; }
    }

    /// <summary>
    /// UMCode property.
    /// </summary>
    public virtual String UMCode
    {
      // The setter accepts null, replacing the empty default.
      get { return _uMCode; }
      set { _uMCode = value; }
    }

    /// <summary>
    /// Factor property.
    /// </summary>
    public virtual Decimal Factor
    {
      get { return _factor; }
      set { _factor = value; }
    }

    /// <summary>
    /// ListPrice property.
    /// </summary>
    public virtual Nullable<Decimal> ListPrice
    {
      // ListPrice and UnitPrice are nullable, while the other price and amount fields are decimals
      // defaulting to zero. Only these two can report a missing price.
      get { return _listPrice; }
      set { _listPrice = value; }
    }

    /// <summary>
    /// UnitPrice property.
    /// </summary>
    public virtual Nullable<Decimal> UnitPrice
    {
      get { return _unitPrice; }
      set { _unitPrice = value; }
    }

    /// <summary>
    /// Discount property.
    /// </summary>
    public virtual Decimal Discount
    {
      get { return _discount; }
      set { _discount = value; }
    }

    /// <summary>
    /// DiscountAmt property.
    /// </summary>
    public virtual Decimal DiscountAmt
    {
      get { return _discountAmt; }
      set { _discountAmt = value; }
    }

    /// <summary>
    /// LineNetPrice property.
    /// </summary>
    public virtual Decimal LineNetPrice
    {
      get { return _lineNetPrice; }
      set { _lineNetPrice = value; }
    }

    /// <summary>
    /// NetPrice property.
    /// </summary>
    public virtual Decimal NetPrice
    {
      get { return _netPrice; }
      set { _netPrice = value; }
    }

    /// <summary>
    /// LocalNetPrice property.
    /// </summary>
    public virtual Decimal LocalNetPrice
    {
      get { return _localNetPrice; }
      set { _localNetPrice = value; }
    }

    /// <summary>
    /// LocalLineNetPrice property.
    /// </summary>
    public virtual Decimal LocalLineNetPrice
    {
      get { return _localLineNetPrice; }
      set { _localLineNetPrice = value; }
    }

    /// <summary>
    /// PricingDate property.
    /// </summary>
    public virtual Nullable<DateTime> PricingDate
    {
      get { return _pricingDate; }
      set { _pricingDate = value; }
    }

    /// <summary>
    /// Amount property.
    /// </summary>
    public virtual Decimal Amount
    {
      get { return _amount; }
      set { _amount = value; }
    }

    /// <summary>
    /// NetAmount property.
    /// </summary>
    public virtual Decimal NetAmount
    {
      get { return _netAmount; }
      set { _netAmount = value; }
    }

    /// <summary>
    /// LocalNetAmount property.
    /// </summary>
    public virtual Decimal LocalNetAmount
    {
      get { return _localNetAmount; }
      set { _localNetAmount = value; }
    }

    /// <summary>
    /// LocalAmount property.
    /// </summary>
    public virtual Decimal LocalAmount
    {
      get { return _localAmount; }
      set { _localAmount = value; }
    }

    /// <summary>
    /// TaxRate property.
    /// </summary>
    public virtual Decimal TaxRate
    {
      get { return _taxRate; }
      set { _taxRate = value; }
    }

    /// <summary>
    /// PretaxPrice property.
    /// </summary>
    public virtual Decimal PretaxPrice
    {
      get { return _pretaxPrice; }
      set { _pretaxPrice = value; }
    }

    /// <summary>
    /// TaxAmount property.
    /// </summary>
    public virtual Decimal TaxAmount
    {
      get { return _taxAmount; }
      set { _taxAmount = value; }
    }

    /// <summary>
    /// PretaxAmount property.
    /// </summary>
    public virtual Decimal PretaxAmount
    {
      get { return _pretaxAmount; }
      set { _pretaxAmount = value; }
    }

    /// <summary>
    /// StorageAreaID property.
    /// </summary>
    public virtual Nullable<Int32> StorageAreaID
    {
      get { return _storageAreaID; }
      set { _storageAreaID = value; }
    }

    /// <summary>
    /// RequestDate property.
    /// </summary>
    public virtual Nullable<DateTime> RequestDate
    {
      get { return _requestDate; }
      set { _requestDate = value; }
    }

    /// <summary>
    /// ShipToID property.
    /// </summary>
    public virtual Int32 ShipToID
    {
      get { return _shipToID; }
      set { _shipToID = value; }
    }

    /// <summary>
    /// LotNo property.
    /// </summary>
    public virtual String LotNo
    {
      get { return _lotNo; }
      set { _lotNo = value; }
    }

    /// <summary>
    /// SourceOrderID property.
    /// </summary>
    public virtual Nullable<Int32> SourceOrderID
    {
      get { return _sourceOrderID; }
      set { _sourceOrderID = value; }
    }

    /// <summary>
    /// SourceOrderDetailID property.
    /// </summary>
    public virtual Nullable<Int32> SourceOrderDetailID
    {
      get { return _sourceOrderDetailID; }
      set { _sourceOrderDetailID = value; }
    }

    /// <summary>
    /// CreditCheckResult property.
    /// </summary>
    public virtual String CreditCheckResult
    {
      get { return _creditCheckResult; }
      set { _creditCheckResult = value; }
    }

    /// <summary>
    /// Comments property.
    /// </summary>
    public virtual String Comments
    {
      get { return _comments; }
      set { _comments = value; }
    }

    /// <summary>
    /// CreatedUser property.
    /// </summary>
    public virtual User CreatedUser
    {
      // Changing either user reference leaves GetHashCode unchanged, since user references are not
      // hashed.
      get { return _createdUser; }
      set { _createdUser = value; }
    }

    /// <summary>
    /// UpdatedUser property.
    /// </summary>
    public virtual User UpdatedUser
    {
      get { return _updatedUser; }
      set { _updatedUser = value; }
    }

    /// <summary>
    /// CreatedDate property.
    /// </summary>
    public virtual DateTime CreatedDate
    {
      get { return _createdDate; }
      set { _createdDate = value; }
    }

    /// <summary>
    /// UpdatedDate property.
    /// </summary>
    public virtual DateTime UpdatedDate
    {
      get { return _updatedDate; }
      set { _updatedDate = value; }
    }

    /// <summary>
    /// Version property.
    /// </summary>
    public virtual Byte[] Version
    {
      // Returns the stored array itself, so a caller that edits it changes this entity's Version
      // too.
      get { return _version; }
      set { _version = value; }
    }

    /// <summary>
    /// Item property.
    /// </summary>
    public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item Item
    {
      // The string path "Item" in OrderDetailManager.GetByItemID names this property. Renaming it
      // breaks that query at run time, not at compile time.
      get { return _item; }
      set { _item = value; }
    }

    /// <summary>
    /// Order property.
    /// </summary>
    public virtual Order Order
    {
      // The string path "Order" in OrderDetailManager.GetByOrderID and
      // OrderManager.GetMaxLineNumberById names this property, so it must keep this name.
      get { return _order; }
      set { _order = value; }
    }

    /// <summary>
    /// PurchasePlans property.
    /// </summary>
    public virtual IList<PurchasePlan> PurchasePlans
    {
      // The setter stores whatever list is given, including null, replacing the empty list created
      // at construction.
      get { return _purchasePlans; }
      set { _purchasePlans = value; }
    }

    /// <summary>
    /// OrderPlanDetails property.
    /// </summary>
    public virtual IList<OrderPlanDetail> OrderPlanDetails
    {
      // Like PurchasePlans, the given list is stored as is and may be null.
      get { return _orderPlanDetails; }
      set { _orderPlanDetails = value; }
    }
  }//end of class
}
