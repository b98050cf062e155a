/*
 * Holds one standard item as plain in-memory state: descriptive text, life dates, unit and weight
 * values, audit fields, references to catalog objects, and child collections from the BA, IM, IS,
 * PU and SD namespaces. Every property only reads or writes its backing field, with no checks,
 * conversion or side effects, so any rule on these values must be kept by the code that fills or
 * saves the object. Its logical key is the BGEntity's Id together with ItemCode, named as property
 * paths by GetLogicIdentityPropertyNames. A new instance starts with empty collections, its own
 * StdItemAdditional, empty strings for code, name and unit fields, and null for most other text
 * and references.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization; 
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
 
    /// <summary>
    /// [Serializable] lets binary serialization write the object with all of its fields, including
    /// the referenced objects and lists; each type reached that way must itself be serializable or
    /// serialization fails.
    /// </summary>
    [Serializable]
    public class StdItem : BusinessBase<int>, ILogicIdentity
    {
        /// <summary>
        /// These text fields have no initializer and so start as null, unlike _itemCode, _itemName,
        /// _uMCode, _materialTypeCode and _isOnetimeMateriel below, which start as string.Empty;
        /// code reading descriptions from a new instance must allow for null.
        /// </summary>
        private string _itemSpec;
        private string _itemDesc;
        private string _itemPrimaryDesc;
        private string _itemDetailDesc;
        private string _itemWarranty;
        private string _specialHandleDesc;
        private string _itemOriginal;
        private string _gBItemCode;
        private string _comments;
        /// <summary>
        /// A non-nullable decimal starting at 0, so an unset weight cannot be told apart from a
        /// real weight of zero.
        /// </summary>
        private Decimal _weight;
        /// <summary>
        /// Non-nullable and starting at 0, whereas PackingType and Revision are nullable and start
        /// as null.
        /// </summary>
        private Int32 _itemRoleType;
        private string _aBCCode;
        private string _itemSpellingCode;
        /// <summary>
        /// The audit references start null; nothing in this class sets them or the created and
        /// updated dates.
        /// </summary>
        private User _createdUser;
        private User _updatedUser;
        /// <summary>
        /// Starts null; the Version getter hands out this same array, so writing into the returned
        /// array changes this object's value.
        /// </summary>
        private Byte[] _version;
        /// <summary>
        /// Catalog references all start null and no setter checks them, so any of them may be
        /// absent on a loaded or new item.
        /// </summary>
        private Brand _brand;
        private CatalogGroup _catalogGroup;
        private Category _category;
        /// <summary>
        /// BGEntity and Entity are two separate references of the same Entity type; only BGEntity
        /// takes part in the logical identity.
        /// </summary>
        private Entity _bGEntity;
        private Entity _entity;
        private ItemFamily _itemFamily;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.PriceSegment _priceSegment;
        private ProductLine _productLine;
        /// <summary>
        /// The IS types are written fully qualified because this file imports no IS namespace.
        /// </summary>
        private TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup _sizeGroup;
        private TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Theme _theme;
        /// <summary>
        /// Starts as a new StdItemAdditional, so each StdItem owns a distinct, non-null instance
        /// until the setter replaces it, possibly with null.
        /// </summary>
        private TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemAdditional _stdItemAdditionals = new TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemAdditional();

        private System.String _itemCode = string.Empty;
        private System.String _itemName = string.Empty;
        /// <summary>
        /// The life dates and ListingYear are nullable and start null, so "not set" stays distinct
        /// from any real date or year.
        /// </summary>
        private System.Nullable<System.Int32> _listingYear = null;
        private System.Nullable<System.DateTime> _designDate = null;
        private System.Nullable<System.DateTime> _releaseDate = null;
        private System.Nullable<System.DateTime> _launchDate = null;
        private System.Nullable<System.DateTime> _decommisionDate = null;
        private System.String _uMCode = string.Empty;
        private System.String _materialTypeCode = string.Empty;
        /// <summary>
        /// Held as text rather than bool; it starts as an empty string, not null.
        /// </summary>
        private System.String _isOnetimeMateriel = string.Empty;
        private System.Nullable<System.Int32> _packingType = null;
        private System.Nullable<System.Int32> _revision = null;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so both audit dates carry that value until a
        /// caller assigns a real time.
        /// </summary>
        private System.DateTime _createdDate = new DateTime();
        private System.DateTime _updatedDate = new DateTime();
        /// <summary>
        /// Every collection starts as an empty List, so a new object never returns null from these
        /// getters unless a setter has stored null.
        /// </summary>
        private IList<Item> _items = new List<Item>();
        private IList<BA.BusinessObjects.ItemFinanceData> _itemFinanceDatas = new List<BusinessObjects.ItemFinanceData>();
        private IList<BA.BusinessObjects.ItemPlanningData> _itemPlanningDatas = new List<BusinessObjects.ItemPlanningData>();
        private IList<BA.BusinessObjects.ItemPurchaseData> _itemPurchaseDatas = new List<BusinessObjects.ItemPurchaseData>();
        private IList<BA.BusinessObjects.ItemSalesData> _itemSalesDatas = new List<BusinessObjects.ItemSalesData>();
        private IList<BA.BusinessObjects.ItemVendor> _itemVendors = new List<BusinessObjects.ItemVendor>();
        private IList<BA.BusinessObjects.ItemWarehouseData> _itemWarehouseDatas = new List<BusinessObjects.ItemWarehouseData>();
        private IList<BA.BusinessObjects.StdItemPackage> _stdItemPackages = new List<BusinessObjects.StdItemPackage>();
        private IList<BA.BusinessObjects.StdItemUM> _stdItemUMs = new List<BusinessObjects.StdItemUM>();
        /// <summary>
        /// IM collections follow the same pattern as the BA ones: empty at construction and exposed
        /// by reference.
        /// </summary>
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail> _invAdjustmentAllocDetails = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail> _invAdjustmentDetails = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvBalance> _invBalances = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvBalance>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvJournal> _invJournals = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvJournal>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvSummary> _invSummaries = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvSummary>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferDetail> _invTransferDetails = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferInAllocDetail> _invTransferInAllocDetails = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferInAllocDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferOutAllocDetail> _invTransferOutAllocDetails = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferOutAllocDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.LotMaster> _lotMasters = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.LotMaster>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail> _pHCSlipDetails = new List<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail>();
        /// <summary>
        /// IS child collections, likewise empty at construction.
        /// </summary>
        private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemCareGuide> _stdItemCareGuides = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemCareGuide>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemColor> _stdItemColors = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemColor>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemIngredient> _stdItemIngredients = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemIngredient>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemSize> _stdItemSizes = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemSize>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemTechnicsReq> _stdItemTechnicsReqs = new List<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemTechnicsReq>();
        /// <summary>
        /// PU and SD collections, also empty at construction and replaced wholesale by their
        /// setters.
        /// </summary>
        private IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRDetail> _pRDetails = new List<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PurchasePlan> _purchasePlans = new List<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PurchasePlan>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.OrderDetail> _orderDetails = new List<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.OrderDetail>();
        private IList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.PriceListDetail> _priceListDetails = new List<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.PriceListDetail>();

        /// <summary>
        /// Returns property paths rather than values: "BGEntity.Id" reaches through the BGEntity
        /// reference and "ItemCode" is read directly, so the pair identifies an item within one
        /// BGEntity.
        /// </summary>
        public virtual string[] GetLogicIdentityPropertyNames()
        {
            // A new array is built on each call, so a caller changing it cannot affect later
            // calls; two items with the same ItemCode have different logical keys only when their
            // BGEntity Ids differ.
            return new string[] {"BGEntity.Id", "ItemCode"};
        }

        /// <summary>
        /// Despite the plural field name this is one object, returned and stored by reference with
        /// no copy.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemAdditional StdItemAdditional
        {
            get { return _stdItemAdditionals; }
            set { _stdItemAdditionals = value; }
        }

        #region persistent property methods

        /// <summary>
        /// Only delegates to BusinessBase&lt;int&gt;; the class overrides no Equals, so both
        /// equality and hashing come from the base type.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// ItemCode is half of the logical identity, so changing it on a loaded item changes the
        /// logical key that item carries.
        /// </summary>
        public virtual System.String ItemCode
        {
            get { return _itemCode; }
            set { _itemCode = value; }
        }

        public virtual System.String ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        /// <summary>
        /// No length or content limit is enforced here; whatever is assigned, including null, is
        /// stored as given.
        /// </summary>
        public virtual System.String ItemSpec
        {
            get { return _itemSpec; }
            set { _itemSpec = value; }
        }

        public virtual System.String ItemDesc
        {
            get { return _itemDesc; }
            set { _itemDesc = value; }
        }

        public virtual System.String ItemPrimaryDesc
        {
            get { return _itemPrimaryDesc; }
            set { _itemPrimaryDesc = value; }
        }

        public virtual System.String ItemDetailDesc
        {
            get { return _itemDetailDesc; }
            set { _itemDetailDesc = value; }
        }

        public virtual System.String ItemWarranty
        {
            get { return _itemWarranty; }
            set { _itemWarranty = value; }
        }

        public virtual System.String SpecialHandleDesc
        {
            get { return _specialHandleDesc; }
            set { _specialHandleDesc = value; }
        }

        public virtual System.String ItemOriginal
        {
            get { return _itemOriginal; }
            set { _itemOriginal = value; }
        }

        public virtual System.String GBItemCode
        {
            get { return _gBItemCode; }
            set { _gBItemCode = value; }
        }

        /// <summary>
        /// Nullable int with no range check, so any year or null is stored as given.
        /// </summary>
        public virtual System.Nullable<System.Int32> ListingYear
        {
            get { return _listingYear; }
            set { _listingYear = value; }
        }

        /// <summary>
        /// The four life dates are independent; nothing here keeps DesignDate, ReleaseDate,
        /// LaunchDate and DecommisionDate in any order.
        /// </summary>
        public virtual System.Nullable<System.DateTime> DesignDate
        {
            get { return _designDate; }
            set { _designDate = value; }
        }

        public virtual System.Nullable<System.DateTime> ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }

        public virtual System.Nullable<System.DateTime> LaunchDate
        {
            get { return _launchDate; }
            set { _launchDate = value; }
        }

        public virtual System.Nullable<System.DateTime> DecommisionDate
        {
            get { return _decommisionDate; }
            set { _decommisionDate = value; }
        }

        public virtual System.String Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Starts as an empty string; the class does not check it against the StdItemUMs
        /// collection.
        /// </summary>
        public virtual System.String UMCode
        {
            get { return _uMCode; }
            set { _uMCode = value; }
        }

        public virtual System.String MaterialTypeCode
        {
            get { return _materialTypeCode; }
            set { _materialTypeCode = value; }
        }

        /// <summary>
        /// Non-nullable, so 0 is returned both for a real zero weight and for a weight never
        /// assigned.
        /// </summary>
        public virtual System.Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// A text-valued property; any string, including an empty one, is accepted.
        /// </summary>
        public virtual System.String IsOnetimeMateriel
        {
            get { return _isOnetimeMateriel; }
            set { _isOnetimeMateriel = value; }
        }

        /// <summary>
        /// Reads 0 when never assigned.
        /// </summary>
        public virtual System.Int32 ItemRoleType
        {
            get { return _itemRoleType; }
            set { _itemRoleType = value; }
        }

        public virtual System.String ABCCode
        {
            get { return _aBCCode; }
            set { _aBCCode = value; }
        }

        public virtual System.String ItemSpellingCode
        {
            get { return _itemSpellingCode; }
            set { _itemSpellingCode = value; }
        }

        /// <summary>
        /// PackingType and Revision return null until assigned.
        /// </summary>
        public virtual System.Nullable<System.Int32> PackingType
        {
            get { return _packingType; }
            set { _packingType = value; }
        }

        public virtual System.Nullable<System.Int32> Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        /// <summary>
        /// Nothing in this class fills the creator, the updater or their dates; they hold whatever
        /// the loader or caller sets.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        /// <summary>
        /// A never-assigned CreatedDate or UpdatedDate reads as DateTime.MinValue rather than null.
        /// </summary>
        public virtual System.DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public virtual System.DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }

        /// <summary>
        /// Returns the stored array itself and stores the given array without copying it.
        /// </summary>
        public virtual System.Byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }
        #endregion

        #region persistent reference properties

        /// <summary>
        /// Reference properties return null until assigned and accept null.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Brand Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.CatalogGroup CatalogGroup
        {
            get { return _catalogGroup; }
            set { _catalogGroup = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category Category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// Part of the logical identity through the "BGEntity.Id" path; when this reference is null
        /// that path has no value to read.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity BGEntity
        {
            get { return _bGEntity; }
            set { _bGEntity = value; }
        }

        /// <summary>
        /// Separate from BGEntity and not part of the logical identity.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ItemFamily ItemFamily
        {
            get { return _itemFamily; }
            set { _itemFamily = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.PriceSegment PriceSegment
        {
            get { return _priceSegment; }
            set { _priceSegment = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.ProductLine ProductLine
        {
            get { return _productLine; }
            set { _productLine = value; }
        }

        /// <summary>
        /// Returns the IS SizeGroup type named in the fully qualified field declaration.
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.SizeGroup SizeGroup
        {
            get { return _sizeGroup; }
            set { _sizeGroup = value; }
        }

        public virtual TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Theme Theme
        {
            get { return _theme; }
            set { _theme = value; }
        }

        #endregion

        #region persistent collection properties

        /// <summary>
        /// Returns the stored list itself, so adding to or removing from it changes this item's
        /// collection directly; the setter swaps in the caller's list without copying it.
        /// </summary>
        public virtual IList<Item> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        /// Same by-reference behaviour as Items; a null assigned here is returned as null
        /// afterwards.
        /// </summary>
        public virtual IList<ItemFinanceData> ItemFinanceDatas
        {
            get { return _itemFinanceDatas; }
            set { _itemFinanceDatas = value; }
        }

        public virtual IList<ItemPlanningData> ItemPlanningDatas
        {
            get { return _itemPlanningDatas; }
            set { _itemPlanningDatas = value; }
        }

        public virtual IList<ItemPurchaseData> ItemPurchaseDatas
        {
            get { return _itemPurchaseDatas; }
            set { _itemPurchaseDatas = value; }
        }

        public virtual IList<ItemSalesData> ItemSalesDatas
        {
            get { return _itemSalesDatas; }
            set { _itemSalesDatas = value; }
        }

        public virtual IList<ItemVendor> ItemVendors
        {
            get { return _itemVendors; }
            set { _itemVendors = value; }
        }

        public virtual IList<ItemWarehouseData> ItemWarehouseDatas
        {
            get { return _itemWarehouseDatas; }
            set { _itemWarehouseDatas = value; }
        }

        /// <summary>
        /// Package rows are held as given; nothing here checks them against the unit fields.
        /// </summary>
        public virtual IList<StdItemPackage> StdItemPackages
        {
            get { return _stdItemPackages; }
            set { _stdItemPackages = value; }
        }

        /// <summary>
        /// Unit rows for this item; nothing in this class ensures a base unit is present or that
        /// UMCode matches one of them.
        /// </summary>
        public virtual IList<StdItemUM> StdItemUMs
        {
            get { return _stdItemUMs; }
            set { _stdItemUMs = value; }
        }

        /// <summary>
        /// IM collections are exposed exactly like the BA ones, with the same list reference going
        /// in and out.
        /// </summary>
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail> InvAdjustmentAllocDetails
        {
            get { return _invAdjustmentAllocDetails; }
            set { _invAdjustmentAllocDetails = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail> InvAdjustmentDetails
        {
            get { return _invAdjustmentDetails; }
            set { _invAdjustmentDetails = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvBalance> InvBalances
        {
            get { return _invBalances; }
            set { _invBalances = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvJournal> InvJournals
        {
            get { return _invJournals; }
            set { _invJournals = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvSummary> InvSummaries
        {
            get { return _invSummaries; }
            set { _invSummaries = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferDetail> InvTransferDetails
        {
            get { return _invTransferDetails; }
            set { _invTransferDetails = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferInAllocDetail> InvTransferInAllocDetails
        {
            get { return _invTransferInAllocDetails; }
            set { _invTransferInAllocDetails = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvTransferOutAllocDetail> InvTransferOutAllocDetails
        {
            get { return _invTransferOutAllocDetails; }
            set { _invTransferOutAllocDetails = value; }
        }

        /// <summary>
        /// Like every collection here, the getter never builds a list on demand; it returns
        /// whatever the field holds.
        /// </summary>
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.LotMaster> LotMasters
        {
            get { return _lotMasters; }
            set { _lotMasters = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlipDetail> PHCSlipDetails
        {
            get { return _pHCSlipDetails; }
            set { _pHCSlipDetails = value; }
        }

        /// <summary>
        /// IS collections: replacing one of these lists with null makes its getter return null from
        /// then on.
        /// </summary>
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemCareGuide> StdItemCareGuides
        {
            get { return _stdItemCareGuides; }
            set { _stdItemCareGuides = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemColor> StdItemColors
        {
            get { return _stdItemColors; }
            set { _stdItemColors = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemIngredient> StdItemIngredients
        {
            get { return _stdItemIngredients; }
            set { _stdItemIngredients = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemSize> StdItemSizes
        {
            get { return _stdItemSizes; }
            set { _stdItemSizes = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.StdItemTechnicsReq> StdItemTechnicsReqs
        {
            get { return _stdItemTechnicsReqs; }
            set { _stdItemTechnicsReqs = value; }
        }

        /// <summary>
        /// PU collections behave the same way.
        /// </summary>
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRDetail> PRDetails
        {
            get { return _pRDetails; }
            set { _pRDetails = value; }
        }

        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PurchasePlan> PurchasePlans
        {
            get { return _purchasePlans; }
            set { _purchasePlans = value; }
        }

        /// <summary>
        /// SD collections behave the same way.
        /// </summary>
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.OrderDetail> OrderDetails
        {
            get { return _orderDetails; }
            set { _orderDetails = value; }
        }

        /// <summary>
        /// Last of the child collections; like all of them it is exposed and replaced by reference,
        /// with no null check in the setter.
        /// </summary>
        public virtual IList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.PriceListDetail> PriceListDetails
        {
            get { return _priceListDetails; }
            set { _priceListDetails = value; }
        }
        #endregion

    }
}
