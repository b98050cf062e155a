/*
 * Holds one offer header as a serializable object. It carries codes, revision links, trade terms,
 * dates, work group and staff ids, money totals, audit fields, a version blob, seven Entity
 * references and the list of OfferDetail lines. Every property is a virtual get/set over a private
 * field with no validation or calculation, so totals and local amounts hold exactly what callers
 * store. GetHashCode hashes the type name plus the scalar fields. The user and entity references
 * and the detail list do not take part in the hash.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects
{
    [Serializable]
    public class Offer : BusinessBase<int>
    {
        /// <summary>
        /// Unset int fields such as OfferType, Revision, PaymentTermID, the term and method codes,
        /// and Status read as 0. That value cannot be told apart from a stored 0.
        /// </summary>
        private int _offerType;
        /// <summary>
        /// OfferCode, IsPublic and CurrencyCode start as empty strings. ReferenceNo, the original
        /// and source codes, the port codes and Comments start as null.
        /// </summary>
        private string _offerCode = string.Empty;
        /// <summary>
        /// Nullable dates hold null until assigned, so a missing DocumentDate or ExpireDate is null
        /// rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _documentDate = default(DateTime?);
        private string _referenceNo;
        /// <summary>
        /// Revision is a plain int. Nothing here changes it or ties it to OriginalOfferID and
        /// SourceOfferID, which stay null when unset.
        /// </summary>
        private int _revision;
        private int? _originalOfferID = default(int?);
        private string _originalOfferCode;
        private int? _sourceOfferID = default(int?);
        private string _sourceOfferCode;
        /// <summary>
        /// IsPublic is a string rather than a bool, and no code here limits which strings it may
        /// hold.
        /// </summary>
        private string _isPublic = string.Empty;
        private string _currencyCode = string.Empty;
        /// <summary>
        /// ExchangeRate defaults to 0 and is never applied in this class. LocalTotalAmount is
        /// therefore not derived from TotalAmount; each keeps whatever value was assigned.
        /// </summary>
        private decimal _exchangeRate;
        private int _paymentTermID;
        private int _shipmentTermCode;
        private int _paymentMethodCode;
        private int _shipmentMethodCode;
        private string _fromPortCode;
        private string _toPortCode;
        private DateTime? _startDate = default(DateTime?);
        private DateTime? _expireDate = default(DateTime?);
        private DateTime? _respondDate = default(DateTime?);
        private DateTime? _requestDate = default(DateTime?);
        private DateTime? _deliveryDate = default(DateTime?);
        /// <summary>
        /// The work group, sales rep and purchase agent values are stored as int? ids that may be
        /// null, not as loaded objects like the Entity fields below.
        /// </summary>
        private int? _salesWorkGroupID = default(int?);
        private int? _purchaseWorkGroupID = default(int?);
        private int? _salesRepID = default(int?);
        private int? _purchaseAgentID = default(int?);
        /// <summary>
        /// The four totals default to 0 and are not recomputed from OfferDetails. Editing a line
        /// leaves them unchanged until a caller updates them.
        /// </summary>
        private decimal _totalAmount;
        private decimal _localTotalAmount;
        private decimal _totalDiscount;
        private decimal _totalDiscountAmt;
        private string _comments;
        private int _status;
        /// <summary>
        /// CreatedDate and UpdatedDate are not nullable and start at DateTime.MinValue. Nothing in
        /// this class stamps them.
        /// </summary>
        private DateTime _createdDate = default(DateTime);
        private DateTime _updatedDate = default(DateTime);
        /// <summary>
        /// The user references can be null. They are left out of GetHashCode, so changing them does
        /// not change the hash.
        /// </summary>
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
        /// <summary>
        /// Version has no default and stays null until assigned.
        /// </summary>
        private byte[] _version;
        /// <summary>
        /// All seven Entity references start as null and are independent. For example, setting
        /// BuyerEntity does not set SellerEntity, BillToEntity or any other.
        /// </summary>
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _billToEntity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _buyerEntity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _carrierEntity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _entity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _sellerEntity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _shipFromEntity;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity _shipToEntity;
        /// <summary>
        /// OfferDetails starts as an empty List, so lines can be added to a new offer without a
        /// null check. The setter replaces the whole list. Adding a line here does not set that
        /// line's Offer back-reference.
        /// </summary>
        private IList<OfferDetail> _offerDetails = new List<OfferDetail>();

        public Offer()
        {
        }

        public override int GetHashCode()
        {
            // Values are joined with no separator, and nulls add nothing. So OfferType 1 with
            // OfferCode "23" builds the same text as OfferType 12 with OfferCode "3"; equal hashes
            // therefore do not mean equal offers.
            StringBuilder strHash = new StringBuilder();
            strHash.Append(this.GetType().FullName);
            strHash.Append(_offerType);
            strHash.Append(_offerCode);
            strHash.Append(_documentDate);
            strHash.Append(_referenceNo);
            strHash.Append(_revision);
            strHash.Append(_originalOfferID);
            strHash.Append(_originalOfferCode);
            strHash.Append(_sourceOfferID);
            strHash.Append(_sourceOfferCode);
            strHash.Append(_isPublic);
            strHash.Append(_currencyCode);
            strHash.Append(_exchangeRate);
            strHash.Append(_paymentTermID);
            strHash.Append(_shipmentTermCode);
            strHash.Append(_paymentMethodCode);
            strHash.Append(_shipmentMethodCode);
            strHash.Append(_fromPortCode);
            strHash.Append(_toPortCode);
            strHash.Append(_startDate);
            strHash.Append(_expireDate);
            strHash.Append(_respondDate);
            strHash.Append(_requestDate);
            strHash.Append(_deliveryDate);
            // Purchase and sales work group ids are appended in the opposite order to their
            // declaration. The order only affects which texts collide, not which fields count.
            strHash.Append(_purchaseWorkGroupID);
            strHash.Append(_salesWorkGroupID);
            strHash.Append(_salesRepID);
            strHash.Append(_purchaseAgentID);
            strHash.Append(_totalAmount);
            strHash.Append(_localTotalAmount);
            strHash.Append(_totalDiscount);
            strHash.Append(_totalDiscountAmt);
            strHash.Append(_comments);
            strHash.Append(_status);
            strHash.Append(_createdDate);
            strHash.Append(_updatedDate);
            strHash.Append(_version);
            // The hash reads mutable fields, so it changes whenever a property is set. An Offer
            // kept in a hash-based collection would need to be removed before edits and re-added
            // after.
            return strHash.ToString().GetHashCode();
        }

        /// <summary>
        /// Offer Type
        /// </summary>
        public virtual int OfferType
        {
            get { return _offerType; }
            set { _offerType = value; }
        }

        /// <summary>
        /// Offer Code
        /// </summary>
        public virtual string OfferCode
        {
            get { return _offerCode; }
            set { _offerCode = value; }
        }

        /// <summary>
        /// Document Date
        /// </summary>
        public virtual DateTime? DocumentDate
        {
            get { return _documentDate; }
            set { _documentDate = value; }
        }

        /// <summary>
        /// Reference No
        /// </summary>
        public virtual string ReferenceNo
        {
            get { return _referenceNo; }
            set { _referenceNo = value; }
        }

        /// <summary>
        /// Revision
        /// </summary>
        public virtual int Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        /// <summary>
        /// Original Offer ID
        /// </summary>
        public virtual int? OriginalOfferID
        {
            // Both an id and a code are kept for the original and the source offer. Nothing here
            // keeps each id consistent with its code.
            get { return _originalOfferID; }
            set { _originalOfferID = value; }
        }

        /// <summary>
        /// Original Offer Code
        /// </summary>
        public virtual string OriginalOfferCode
        {
            get { return _originalOfferCode; }
            set { _originalOfferCode = value; }
        }

        /// <summary>
        /// Source Offer ID
        /// </summary>
        public virtual int? SourceOfferID
        {
            get { return _sourceOfferID; }
            set { _sourceOfferID = value; }
        }

        /// <summary>
        /// Source Offer Code
        /// </summary>
        public virtual string SourceOfferCode
        {
            get { return _sourceOfferCode; }
            set { _sourceOfferCode = value; }
        }

        /// <summary>
        /// Is Public
        /// </summary>
        public virtual string IsPublic
        {
            get { return _isPublic; }
            set { _isPublic = value; }
        }

        /// <summary>
        /// Currency Code
        /// </summary>
        public virtual string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }

        /// <summary>
        /// Exchange Rate
        /// </summary>
        public virtual decimal ExchangeRate
        {
            get { return _exchangeRate; }
            set { _exchangeRate = value; }
        }

        /// <summary>
        /// Payment Term ID
        /// </summary>
        public virtual int PaymentTermID
        {
            get { return _paymentTermID; }
            set { _paymentTermID = value; }
        }

        /// <summary>
        /// Shipment Term Code
        /// </summary>
        public virtual int ShipmentTermCode
        {
            get { return _shipmentTermCode; }
            set { _shipmentTermCode = value; }
        }

        /// <summary>
        /// Payment Method Code
        /// </summary>
        public virtual int PaymentMethodCode
        {
            get { return _paymentMethodCode; }
            set { _paymentMethodCode = value; }
        }

        /// <summary>
        /// Shipment Method Code
        /// </summary>
        public virtual int ShipmentMethodCode
        {
            get { return _shipmentMethodCode; }
            set { _shipmentMethodCode = value; }
        }

        /// <summary>
        /// From Port Code
        /// </summary>
        public virtual string FromPortCode
        {
            get { return _fromPortCode; }
            set { _fromPortCode = value; }
        }

        /// <summary>
        /// To Port Code
        /// </summary>
        public virtual string ToPortCode
        {
            get { return _toPortCode; }
            set { _toPortCode = value; }
        }

        /// <summary>
        /// Start Date
        /// </summary>
        public virtual DateTime? StartDate
        {
            // No ordering is checked between StartDate and ExpireDate, or among the other dates.
            // Any combination, including ExpireDate before StartDate, is accepted.
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// Expire Date
        /// </summary>
        public virtual DateTime? ExpireDate
        {
            get { return _expireDate; }
            set { _expireDate = value; }
        }

        /// <summary>
        /// Respond Date
        /// </summary>
        public virtual DateTime? RespondDate
        {
            get { return _respondDate; }
            set { _respondDate = value; }
        }

        /// <summary>
        /// Request Date
        /// </summary>
        public virtual DateTime? RequestDate
        {
            get { return _requestDate; }
            set { _requestDate = value; }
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
        /// Purchase Work Group ID
        /// </summary>
        public virtual int? PurchaseWorkGroupID
        {
            get { return _purchaseWorkGroupID; }
            set { _purchaseWorkGroupID = value; }
        }

        /// <summary>
        /// Sales Work Group ID
        /// </summary>
        public virtual int? SalesWorkGroupID
        {
            get { return _salesWorkGroupID; }
            set { _salesWorkGroupID = value; }
        }

        /// <summary>
        /// Sales Rep ID
        /// </summary>
        public virtual int? SalesRepID
        {
            get { return _salesRepID; }
            set { _salesRepID = value; }
        }

        /// <summary>
        /// Purchase Agent ID
        /// </summary>
        public virtual int? PurchaseAgentID
        {
            get { return _purchaseAgentID; }
            set { _purchaseAgentID = value; }
        }

        /// <summary>
        /// Total Amount
        /// </summary>
        public virtual decimal TotalAmount
        {
            get { return _totalAmount; }
            set { _totalAmount = value; }
        }

        /// <summary>
        /// Local Total Amount
        /// </summary>
        public virtual decimal LocalTotalAmount
        {
            get { return _localTotalAmount; }
            set { _localTotalAmount = value; }
        }

        /// <summary>
        /// Total Discount
        /// </summary>
        public virtual decimal TotalDiscount
        {
            // TotalDiscount and TotalDiscountAmt are separate values. Neither is computed from the
            // other or from TotalAmount.
            get { return _totalDiscount; }
            set { _totalDiscount = value; }
        }

        /// <summary>
        /// Total Discount Amt
        /// </summary>
        public virtual decimal TotalDiscountAmt
        {
            get { return _totalDiscountAmt; }
            set { _totalDiscountAmt = value; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        public virtual string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Status 
        /// </summary>
        public virtual int Status
        {
            // Status is an unconstrained int; this class defines no named values for it.
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Created Date
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        /// <summary>
        /// Updated Date
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }

        /// <summary>
        /// UpdatedUserID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        /// <summary>
        /// CreatedUserID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy. A caller that changes its bytes
        /// changes this object's Version too.
        /// </summary>
        public virtual byte[] Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary>
        /// Bill To Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity BillToEntity
        {
            get { return _billToEntity; }
            set { _billToEntity = value; }
        }

        /// <summary>
        /// Buyer Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity BuyerEntity
        {
            get { return _buyerEntity; }
            set { _buyerEntity = value; }
        }

        /// <summary>
        /// Carrier Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity CarrierEntity
        {
            get { return _carrierEntity; }
            set { _carrierEntity = value; }
        }

        /// <summary>
        /// Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        /// <summary>
        /// Seller Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity SellerEntity
        {
            get { return _sellerEntity; }
            set { _sellerEntity = value; }
        }

        /// <summary>
        /// Ship From Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity ShipFromEntity
        {
            get { return _shipFromEntity; }
            set { _shipFromEntity = value; }
        }

        /// <summary>
        /// Ship To Entity ID
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity ShipToEntity
        {
            get { return _shipToEntity; }
            set { _shipToEntity = value; }
        }

        /// <summary>
        /// Offer Details
        /// </summary>
        public virtual IList<OfferDetail> OfferDetails
        {
            // Returns the live list, not a copy. Adding or removing lines through this getter
            // changes the offer itself.
            get { return _offerDetails; }
            set { _offerDetails = value; }
        }
    }

}
