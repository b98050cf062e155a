/*
 * Holds one offer line as a serializable object. It carries item ids, quantity and unit, price and
 * discount figures, tax figures, amounts and their Local counterparts, line status, audit fields,
 * a version blob, and references to its Item and parent Offer. Properties are plain virtual
 * get/set pairs with no arithmetic, so no price, tax or amount value is derived from another.
 * GetHashCode hashes the type name and the scalar fields, leaving out the user, Item and Offer
 * references.
 */
using System;
using System.Text;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects
{
    [Serializable]
    public class OfferDetail : BusinessBase<int>
    {
        /// <summary>
        /// StdItemID is an int held apart from the Item reference; setting one does not update the
        /// other.
        /// </summary>
        private int _stdItemID;
        private DateTime? _deliveryDate = default(DateTime?);
        /// <summary>
        /// LineNum is int? and starts as null. No code here numbers lines or keeps them unique
        /// within an offer.
        /// </summary>
        private int? _lineNum = default(int?);
        /// <summary>
        /// Qty, Factor, Discount, DiscountAmt, the tax figures and the Local values are
        /// non-nullable decimals that read as 0 when unset.
        /// </summary>
        private decimal _qty;
        /// <summary>
        /// UMCode starts as an empty string and is the only string field here.
        /// </summary>
        private string _uMCode = string.Empty;
        private decimal _factor;
        /// <summary>
        /// ListPrice, UnitPrice, NetPrice, LineNetPrice and PreTaxPrice are decimal? and start as
        /// null. A missing price is therefore null, while a missing amount reads 0.
        /// </summary>
        private decimal? _listPrice;
        private decimal? _unitPrice;
        private decimal? _netPrice;
        private decimal _discount;
        private decimal _discountAmt;
        private decimal _localNetPrice;
        private decimal? _lineNetPrice;
        private decimal _localLineNetPrice;
        private decimal _taxRate;
        private decimal _preTaxAmount;
        private decimal? _preTaxPrice;
        private decimal _taxAmount;
        /// <summary>
        /// Amount is stored as assigned. For example, Qty 3 and NetPrice 10 do not make Amount 30
        /// unless a caller sets it.
        /// </summary>
        private decimal _amount;
        private decimal _localAmount;
        private int _lineStatus;
        /// <summary>
        /// Created and updated dates start at DateTime.MinValue and are not stamped here.
        /// </summary>
        private DateTime _createdDate = default(DateTime);
        private DateTime _updatedDate = default(DateTime);
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
        private byte[] _version;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item;
        /// <summary>
        /// The Offer back-reference is independent of Offer.OfferDetails. Setting it does not add
        /// this line to that list, and adding the line there does not set it.
        /// </summary>
        private Offer _offer;

        public OfferDetail()
        {
        }

        public override int GetHashCode()
        {
            // Fields are joined with no separator, so LineNum 1 with Qty 23 and LineNum 12 with
            // Qty 3 produce the same text. Null prices add nothing.
            StringBuilder strHash = new StringBuilder();
            strHash.Append(this.GetType().FullName);
            strHash.Append(_stdItemID);
            strHash.Append(_deliveryDate);
            strHash.Append(_lineNum);
            strHash.Append(_qty);
            strHash.Append(_uMCode);
            strHash.Append(_factor);
            strHash.Append(_listPrice);
            strHash.Append(_unitPrice);
            strHash.Append(_netPrice);
            strHash.Append(_discount);
            strHash.Append(_discountAmt);
            // _lineNetPrice is appended before _localNetPrice, unlike their declaration order.
            // This changes which texts collide but not which fields count.
            strHash.Append(_lineNetPrice);
            strHash.Append(_localNetPrice);
            strHash.Append(_localLineNetPrice);
            strHash.Append(_taxRate);
            strHash.Append(_preTaxAmount);
            strHash.Append(_preTaxPrice);
            strHash.Append(_taxAmount);
            strHash.Append(_amount);
            strHash.Append(_localAmount);
            strHash.Append(_lineStatus);
            strHash.Append(_createdDate);
            strHash.Append(_updatedDate);
            strHash.Append(_version);
            // The hash depends on current values, so it changes after any property set. The Item
            // and Offer references never affect it.
            return strHash.ToString().GetHashCode();
        }

        /// <summary>
        /// StdItemID
        /// </summary>
        public virtual int StdItemID
        {
            get { return _stdItemID; }
            set { _stdItemID = value; }
        }

        /// <summary>
        /// Delivery Date
        /// </summary>
        public virtual DateTime? DeliveryDate
        {
            get { return _deliveryDate; }
            set { _deliveryDate = value; }
        }

        /// <summary>
        /// LineNum
        /// </summary>
        public virtual int? LineNum
        {
            get { return _lineNum; }
            set { _lineNum = value; }
        }

        /// <summary>
        /// Qty
        /// </summary>
        public virtual decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        /// <summary>
        /// UM Code
        /// </summary>
        public virtual string UMCode
        {
            get { return _uMCode; }
            set { _uMCode = value; }
        }

        /// <summary>
        /// Factor
        /// </summary>
        public virtual decimal Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        /// <summary>
        /// List Price
        /// </summary>
        public virtual decimal? ListPrice
        {
            get { return _listPrice; }
            set { _listPrice = value; }
        }

        /// <summary>
        /// Unit Price
        /// </summary>
        public virtual decimal? UnitPrice
        {
            get { return _unitPrice; }
            set { _unitPrice = value; }
        }

        /// <summary>
        /// Net Price
        /// </summary>
        public virtual decimal? NetPrice
        {
            get { return _netPrice; }
            set { _netPrice = value; }
        }

        /// <summary>
        /// Discount
        /// </summary>
        public virtual decimal Discount
        {
            get { return _discount; }
            set { _discount = value; }
        }

        /// <summary>
        /// Discount Amt
        /// </summary>
        public virtual decimal DiscountAmt
        {
            get { return _discountAmt; }
            set { _discountAmt = value; }
        }

        /// <summary>
        /// Line Net Price
        /// </summary>
        public virtual decimal? LineNetPrice
        {
            get { return _lineNetPrice; }
            set { _lineNetPrice = value; }
        }

        /// <summary>
        /// Local Net Price
        /// </summary>
        public virtual decimal LocalNetPrice
        {
            get { return _localNetPrice; }
            set { _localNetPrice = value; }
        }

        /// <summary>
        /// Local Line Net Price
        /// </summary>
        public virtual decimal LocalLineNetPrice
        {
            get { return _localLineNetPrice; }
            set { _localLineNetPrice = value; }
        }

        /// <summary>
        /// Tax Rate
        /// </summary>
        public virtual decimal TaxRate
        {
            get { return _taxRate; }
            set { _taxRate = value; }
        }

        /// <summary>
        /// Pre Tax Amount
        /// </summary>
        public virtual decimal PreTaxAmount
        {
            get { return _preTaxAmount; }
            set { _preTaxAmount = value; }
        }

        /// <summary>
        /// Pre Tax Price
        /// </summary>
        public virtual decimal? PreTaxPrice
        {
            get { return _preTaxPrice; }
            set { _preTaxPrice = value; }
        }

        /// <summary>
        /// Tax Amount
        /// </summary>
        public virtual decimal TaxAmount
        {
            get { return _taxAmount; }
            set { _taxAmount = value; }
        }

        /// <summary>
        /// Amount
        /// </summary>
        public virtual decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// Local Amount
        /// </summary>
        public virtual decimal LocalAmount
        {
            get { return _localAmount; }
            set { _localAmount = value; }
        }

        /// <summary>
        /// Line Status 
        /// </summary>
        public virtual int LineStatus
        {
            // LineStatus is a plain int and is not linked to the parent Offer's Status.
            get { return _lineStatus; }
            set { _lineStatus = value; }
        }

        /// <summary>
        /// CreatedDate and UpdatedDate are non-nullable and read DateTime.MinValue until set.
        /// </summary>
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

        /// <summary>
        /// The user references can be null and are excluded from GetHashCode.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller's change to its bytes shows
        /// here.
        /// </summary>
        public virtual byte[] Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary>
        /// Item ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item Item
        {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// Offer ID
        /// </summary>
        public virtual Offer Offer
        {
            get { return _offer; }
            set { _offer = value; }
        }
    }
}
