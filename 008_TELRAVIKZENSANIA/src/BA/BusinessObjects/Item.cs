/*
 * Models an item row keyed by an int, with code, bar code, type, audit users and dates, a version,
 * and links to a BGEntity, a StdItem and an ItemAttr, plus many child collections. It implements
 * ILogicIdentity so that an item is identified by value through its BGEntity's Id together with
 * ItemCode. Every collection starts as an empty List, so the getters return a list rather than
 * null unless a setter assigns null. The hash uses only scalar fields and skips all references and
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

#pragma warning disable 1591

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class Item : BusinessBase<int>, ILogicIdentity
    {
        public Item() { }

#region ILogicIdentity Methods

/// <summary>
/// The first entry is a dotted path that reaches into the BGEntity reference instead of naming a
/// property of this class; both strings must keep matching the property names.
/// </summary>
public virtual string[] GetLogicIdentityPropertyNames()
{
    return new string[] { "BGEntity.Id", "ItemCode" };
}

#endregion
        #region Hibernate Methods

        /// <summary>
        /// Hashes the type name, item code, bar code, type, both dates and the version text; the
        /// entity, StdItem, ItemAttr and all lists are left out, so adding children never changes
        /// the hash. ItemAttr overrides this method with its own set of fields.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder builder = new StringBuilder();
builder.Append(GetType().FullName);
builder.Append(_itemCode);
builder.Append(_itemBarCode);
builder.Append(_itemType);
builder.Append(_createdDate);
builder.Append(_updatedDate);
builder.Append(_version);
            return builder.ToString().GetHashCode();
        }
        #endregion

        #region Private Variables

/// <summary>
/// _itemCode starts empty and _itemBarCode null, so neither adds anything to the hash until it is
/// set.
/// </summary>
private string _itemCode = string.Empty;
private string _itemBarCode;
private int _itemType;
private User _createdUser;
private DateTime _createdDate = DateTime.MinValue;
private User _updatedUser;
private DateTime _updatedDate = DateTime.MinValue;
private byte[] _version;
/// <summary>
/// Provides the first part of the logic identity through its Id.
/// </summary>
private Entity _bGEntity;
private StdItem _stdItem;
/// <summary>
/// ItemAttr derives from Item, so this field refers to another Item-shaped object that carries its
/// own fields.
/// </summary>
private ItemAttr _bAItemAttr;

/// <summary>
/// Each collection is created empty at construction; the setters replace the whole list reference
/// rather than copying into it, so the caller and the item share that list afterwards.
/// </summary>
private IList<ItemFinanceData> _itemFinanceDatas = new List<ItemFinanceData>();
private IList<ItemPlanningData> _itemPlanningDatas = new List<ItemPlanningData>();
private IList<ItemPurchaseData> _itemPurchaseDatas = new List<ItemPurchaseData>();
private IList<ItemSalesData> _itemSalesDatas = new List<ItemSalesData>();
/// <summary>
/// Two separate ItemVendor lists; adding a vendor to one does not place it in the other.
/// </summary>
private IList<ItemVendor> _itemVendorsByItemID = new List<ItemVendor>();
private IList<ItemVendor> _itemVendorsByVendorItemID = new List<ItemVendor>();
private IList<ItemWarehouseData> _itemWarehouseDatas = new List<ItemWarehouseData>();
private IList<InvAdjustmentAllocDetail> _invAdjustmentAllocDetails = new List<InvAdjustmentAllocDetail>();
private IList<InvAdjustmentDetail> _invAdjustmentDetails = new List<InvAdjustmentDetail>();
private IList<InvBalance> _invBalances = new List<InvBalance>();
private IList<InvJournal> _invJournals = new List<InvJournal>();
private IList<InvSummary> _invSummaries = new List<InvSummary>();
private IList<InvTransferDetail> _invTransferDetails = new List<InvTransferDetail>();
private IList<InvTransferInAllocDetail> _invTransferInAllocDetails = new List<InvTransferInAllocDetail>();
private IList<InvTransferOutAllocDetail> _invTransferOutAllocDetails = new List<InvTransferOutAllocDetail>();
private IList<PHCSlipDetail> _pHCSlipDetails = new List<PHCSlipDetail>();
private IList<LotMaster> _lotMasters = new List<LotMaster>();
        #endregion

        #region Public Properties

public virtual string ItemCode
{
    get{ return _itemCode; }
    set { _itemCode = value; }
}
public virtual string ItemBarCode
{
    get{ return _itemBarCode; }
    set { _itemBarCode = value; }
}
public virtual int ItemType
{
    get{ return _itemType; }
    set { _itemType = value; }
}
public virtual User CreatedUser
{
    get{ return _createdUser; }
    set { _createdUser = value; }
}
/// <summary>
/// Starts at DateTime.MinValue, and that value is written into the hash as formatted text until a
/// real date is set.
/// </summary>
public virtual DateTime CreatedDate
{
    get{ return _createdDate; }
    set { _createdDate = value; }
}
public virtual User UpdatedUser
{
    get{ return _updatedUser; }
    set { _updatedUser = value; }
}
public virtual DateTime UpdatedDate
{
    get{ return _updatedDate; }
    set { _updatedDate = value; }
}
/// <summary>
/// Returns the stored array itself, so writing into it changes this item's version bytes in place.
/// </summary>
public virtual byte[] Version
{
    get{ return _version; }
    set { _version = value; }
}
public virtual Entity BGEntity
{
    get{ return _bGEntity; }
    set { _bGEntity = value; }
}
public virtual StdItem StdItem
{
    get{ return _stdItem; }
    set { _stdItem = value; }
}
public virtual ItemAttr BAItemAttr
{
    get{ return _bAItemAttr; }
    set { _bAItemAttr = value; }
}
/// <summary>
/// Like every list property here, the getter hands back the live list, so calling Add on it changes
/// this item's collection directly.
/// </summary>
public virtual IList<ItemFinanceData> ItemFinanceDatas
{
    get{ return _itemFinanceDatas; }
    set { _itemFinanceDatas = value; }
}
public virtual IList<ItemPlanningData> ItemPlanningDatas
{
    get{ return _itemPlanningDatas; }
    set { _itemPlanningDatas = value; }
}
public virtual IList<ItemPurchaseData> ItemPurchaseDatas
{
    get{ return _itemPurchaseDatas; }
    set { _itemPurchaseDatas = value; }
}
public virtual IList<ItemSalesData> ItemSalesDatas
{
    get{ return _itemSalesDatas; }
    set { _itemSalesDatas = value; }
}
public virtual IList<ItemVendor> ItemVendorsByItemID
{
    get{ return _itemVendorsByItemID; }
    set { _itemVendorsByItemID = value; }
}
public virtual IList<ItemVendor> ItemVendorsByVendorItemID
{
    get{ return _itemVendorsByVendorItemID; }
    set { _itemVendorsByVendorItemID = value; }
}
public virtual IList<ItemWarehouseData> ItemWarehouseDatas
{
    get{ return _itemWarehouseDatas; }
    set { _itemWarehouseDatas = value; }
}
public virtual IList<InvAdjustmentAllocDetail> InvAdjustmentAllocDetails
{
    get{ return _invAdjustmentAllocDetails; }
    set { _invAdjustmentAllocDetails = value; }
}
public virtual IList<InvAdjustmentDetail> InvAdjustmentDetails
{
    get{ return _invAdjustmentDetails; }
    set { _invAdjustmentDetails = value; }
}
public virtual IList<InvBalance> InvBalances
{
    get{ return _invBalances; }
    set { _invBalances = value; }
}
public virtual IList<InvJournal> InvJournals
{
    get{ return _invJournals; }
    set { _invJournals = value; }
}
public virtual IList<InvSummary> InvSummaries
{
    get{ return _invSummaries; }
    set { _invSummaries = value; }
}
public virtual IList<InvTransferDetail> InvTransferDetails
{
    get{ return _invTransferDetails; }
    set { _invTransferDetails = value; }
}
public virtual IList<InvTransferInAllocDetail> InvTransferInAllocDetails
{
    get{ return _invTransferInAllocDetails; }
    set { _invTransferInAllocDetails = value; }
}
public virtual IList<InvTransferOutAllocDetail> InvTransferOutAllocDetails
{
    get{ return _invTransferOutAllocDetails; }
    set { _invTransferOutAllocDetails = value; }
}
public virtual IList<PHCSlipDetail> PHCSlipDetails
{
    get{ return _pHCSlipDetails; }
    set { _pHCSlipDetails = value; }
}
public virtual IList<LotMaster> LotMasters
{
    get{ return _lotMasters; }
    set { _lotMasters = value; }
}
        #endregion
    }
}
