/*
 * Exercises the product data logic of an entity and of its business group. This covers which
 * catalog groups an entity takes from its group and which items are visible through them. It also
 * covers the finance, purchase, sales, planning and warehouse rows of an item, and the item's
 * vendors. The product data rows are stored at item or standard item level and at entity or group
 * level. The tests check which row a lookup returns when several exist. One shared B39 data set
 * and one standard item with its generated item are built once for the whole fixture. The options
 * test builds its own B39O set, because the options it saves change how lookups behave for that
 * entity.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.Web;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The catalogs of an entity, its items, and the finance, purchase, sales, planning and warehouse data
    /// and vendors of its items, kept per item or standard item and per entity or business group.
    /// </summary>
    [TestFixture]
    public class ProdDataLogicTests
    {
        /// <summary>
        /// These fields are shared by every test in the fixture and are filled once in Data.
        /// </summary>
        private PdmData data;
        private int stdItemId;
        private int itemId;

        [OneTimeSetUp]
        public void Data()
        {
            data = new PdmData("B39");
            stdItemId = data.SaveStdItem("B39-TEE", "PCS");
            // Saving the standard item also produces an item with the same code. It is looked up
            // through ItemManager because SaveStdItem returns only the standard item id.
            itemId = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B39-TEE")).Items.Single().Id;
        }

        private static void Option(int entityId, string name, string value)
        {
            // Saves one option name and value for the given entity.
            ServiceCall.Run(() => OptionLogic.SaveSCTOptions(new List<OptionDTO> { new OptionDTO { OptionName = name, OptionValue = value, EntityID = entityId } }));
        }

        private static int[] Ids(List<CatalogGroupDTO> catalogs)
        {
            // The ids are sorted so the comparisons do not depend on the order the lookup returns
            // rows in.
            return catalogs.Select(p => p.Id).OrderBy(p => p).ToArray();
        }

        [Test]
        public void EntityTakesCatalogsFromItsGroup()
        {
            CatalogGroup shirts = ServiceCall.Make(new CatalogGroup { CatalogGroupCode = "B39-S", CatalogGroupName = "Shirts" });
            CatalogGroup coats = ServiceCall.Make(new CatalogGroup { CatalogGroupCode = "B39-C", CatalogGroupName = "Coats" });
            // The group gets both catalogs, but the plant gets only shirts.
            ServiceCall.Run(() => ProdDataLogic.AssignCatalogGroup(data.Group.Id, new List<int> { shirts.Id, coats.Id }));
            ServiceCall.Run(() => ProdDataLogic.AssignCatalogGroup(data.Plant.Id, new List<int> { shirts.Id }));

            // The result is keyed by SelectOption. All holds the group's catalogs, Selected holds
            // those assigned to the plant, and UnSelected holds the group's catalogs that the
            // plant lacks: here coats.
            Dictionary<SelectOption, List<CatalogGroupDTO>> info = ServiceCall.Run(() => ProdDataLogic.GetCatalogInfo(data.Group.Id, data.Plant.Id, PagingOptions.AllRecord));
            // Shirts is made before coats, and the expected arrays are written in ascending id
            // order, so shirts is expected first.
            Assert.AreEqual(new[] { shirts.Id, coats.Id }, Ids(info[SelectOption.All]));
            Assert.AreEqual(new[] { shirts.Id }, Ids(info[SelectOption.Selected]));
            Assert.AreEqual(new[] { coats.Id }, Ids(info[SelectOption.UnSelected]));

            ServiceCall.Run(() => ProdDataLogic.RemoveEntityCalalogs(data.Plant.Id, new List<int> { shirts.Id }));
            // The DTO overload assigns a catalog to an entity one pair at a time. After shirts is
            // removed and coats is added, Selected and UnSelected swap.
            ServiceCall.Run(() => ProdDataLogic.AssignCatalogGroup(new List<EntityCatalogDTO> { new EntityCatalogDTO { EntityID = data.Plant.Id, CatalogGroupID = coats.Id } }));
            info = ServiceCall.Run(() => ProdDataLogic.GetCatalogInfo(data.Group.Id, data.Plant.Id, PagingOptions.AllRecord));
            Assert.AreEqual(new[] { coats.Id }, Ids(info[SelectOption.Selected]));
            Assert.AreEqual(new[] { shirts.Id }, Ids(info[SelectOption.UnSelected]));
        }
    
        [Test]
        public void ItemsOfAnEntityAreFoundThroughItsCatalogsOrItsGroup()
        {
            // The standard item's own catalog is given to the group, which makes the item
            // reachable from the group.
            ServiceCall.Run(() => ProdDataLogic.AssignCatalogGroup(data.Group.Id, new List<int> { data.Catalog.Id }));
            List<Filter> byCode = new List<Filter> { Filter.Equal("ItemCode", "B39-TEE") };

            // With true and an empty string, the group finds exactly the standard item. The plant
            // has no catalogs, so it finds nothing at the next line.
            Assert.AreEqual(stdItemId, ServiceCall.Run(() => ProdDataLogic.GetStdItemForEntity(true, "", data.Group.Id, data.Group.Id, new List<Filter>(), new PagingOptions())).Items.Single().Id);
            Assert.AreEqual(0, ServiceCall.Run(() => ProdDataLogic.GetStdItemForEntity(true, "", data.Plant.Id, data.Group.Id, new List<Filter>(), new PagingOptions())).TotalRecordCount);
            // With false and the same code filter, "NONE" finds the standard item and "ALL" finds
            // none.
            Assert.AreEqual(1, ServiceCall.Run(() => ProdDataLogic.GetStdItemForEntity(false, "NONE", data.Group.Id, data.Group.Id, new List<Filter>(byCode), new PagingOptions())).TotalRecordCount);
            Assert.AreEqual(0, ServiceCall.Run(() => ProdDataLogic.GetStdItemForEntity(false, "ALL", data.Group.Id, data.Group.Id, new List<Filter>(byCode), new PagingOptions())).TotalRecordCount);

            // GetItemForEntity works on the generated item and not on the standard item, so its id
            // is the one read in Data.
            Assert.AreEqual(itemId, ServiceCall.Run(() => ProdDataLogic.GetItemForEntity(true, "NONE", data.Group.Id, data.Group.Id, new List<Filter>(), new PagingOptions())).Items.Single().Id);
            Assert.AreEqual("B39-TEE name", ServiceCall.Run(() => ProdDataLogic.GetItemForEntity(false, "", data.Group.Id, data.Group.Id, byCode, new PagingOptions())).Items.Single().ItemName);
            // Passing "B39-NOFAMILY" instead of an empty string removes the one match.
            Assert.AreEqual(0, ServiceCall.Run(() => ProdDataLogic.GetItemForEntity(false, "B39-NOFAMILY", data.Group.Id, data.Group.Id, byCode, new PagingOptions())).TotalRecordCount);

            // The conditions are passed as SQL text on the alias a. The result joins the item with
            // its standard item: the standard item's id and code, and "PCS", the unit it was saved
            // with.
            ZENSANIAList<SelectItemDTO> selected = ServiceCall.Run(() => ProdDataLogic.SelectItemForEntity("NONE", data.Group.Id, new List<string> { "and a.ItemCode like 'B39%'" }, new PagingOptions()));
            Assert.AreEqual(1, selected.TotalRecordCount);
            Assert.AreEqual(new object[] { itemId, stdItemId, "B39-TEE", "PCS" }, new object[] { selected.Items[0].Id, selected.Items[0].StdItemID, selected.Items[0].StdItemCode, selected.Items[0].DefaultUMCode });
        }
    
        [Test]
        public void ProductDataOfTheItemComesBeforeThatOfItsStdItemAndTheEntityBeforeItsGroup()
        {
            // The assertions below show which row wins. Rows are saved at different levels: an
            // item row or a standard-item-only row, under the plant or under the group. Lookups
            // are made with the plant as the entity and the group as the business group.
            int group = data.Group.Id, plant = data.Plant.Id;
            ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(new ItemFinanceDataDTO { EntityID = group, StdItemID = stdItemId, TaxGroupCode = 7 }));
            // This row is at the plant and carries the item, while the row above is at the group
            // and holds only the standard item.
            int financeId = ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(new ItemFinanceDataDTO { EntityID = plant, StdItemID = stdItemId, ItemID = itemId, CostMethod = 2 })).Id;
            // With false, the plant's item row is returned ahead of the group's standard item row.
            Assert.AreEqual(financeId, ServiceCall.Run(() => ProdDataLogic.GetFinanceData(stdItemId, itemId, false, plant, group)).Id);
            // With true, the group's standard-item-only row (tax group 7) is returned, even though
            // the plant has an item row.
            Assert.AreEqual(7, ServiceCall.Run(() => ProdDataLogic.GetFinanceData(stdItemId, itemId, true, plant, group)).TaxGroupCode);
            // Passing the plant as both entity and group finds nothing, because the only
            // standard-item-only finance row is stored under the group.
            Assert.IsNull(ServiceCall.Run(() => ProdDataLogic.GetFinanceData(stdItemId, itemId, true, plant, plant)));
            ItemFinanceDataDTO finance = ServiceCall.Run(() => ProdDataLogic.GetFinanceData(stdItemId, itemId, false, plant, group));
            // The row returned at 278 is changed and saved again, which updates it in place: the
            // read at 281 sees cost method 3.
            finance.CostMethod = 3;
            ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(finance));
            Assert.AreEqual(3, ServiceCall.Run(() => ProdDataLogic.GetFinanceData(stdItemId, itemId, false, plant, group)).CostMethod);

            ServiceCall.Run(() => ProdDataLogic.SavePurchaseData(new ItemPurchaseDataDTO { EntityID = group, StdItemID = stdItemId, PurchaseUMCode = "BOX", IsUrgent = "Y" }));
            // The only purchase row is the group's standard item row, and a false lookup from the
            // plant still returns it. Its ItemID stays null, and CreatedUserID is the signed-in
            // user's Id.
            ItemPurchaseDataDTO purchase = ServiceCall.Run(() => ProdDataLogic.GetPurchaseData(stdItemId, itemId, false, plant, group));
            Assert.AreEqual(new object[] { "BOX", null, ServiceCall.SignIn().Id }, new object[] { purchase.PurchaseUMCode, purchase.ItemID, purchase.CreatedUserID });

            int salesId = ServiceCall.Run(() => ProdDataLogic.SaveSalesData(new ItemSalesDataDTO { EntityID = plant, StdItemID = stdItemId, ItemID = itemId, ListPrice = 19.9m }));
            Assert.AreEqual(salesId, ServiceCall.Run(() => ProdDataLogic.GetSalesData(stdItemId, itemId, false, plant, group)).Id);
            // The only sales row is an item row at the plant, so a true lookup finds nothing.
            Assert.IsNull(ServiceCall.Run(() => ProdDataLogic.GetSalesData(stdItemId, itemId, true, plant, group)));

            ServiceCall.Run(() => ProdDataLogic.SavePlanData(new ItemPlanningDataDTO { EntityID = group, StdItemID = stdItemId, ItemID = itemId, SafetyStock = 5 }));
            // A planning item row stored only at the group is found from the plant, so the entity
            // level falls back to the group.
            Assert.AreEqual(5m, ServiceCall.Run(() => ProdDataLogic.GetPlanData(stdItemId, itemId, false, plant, group)).SafetyStock);

            ServiceCall.Run(() => ProdDataLogic.SaveWarehouseData(new ItemWarehouseDataDTO { EntityID = plant, StdItemID = stdItemId, InvUMCode = "PCS", IsLotControl = "Y" }));
            // A warehouse row saved at the plant without an item is found by the false lookup, so
            // the item level falls back to the standard item.
            Assert.AreEqual("Y", ServiceCall.Run(() => ProdDataLogic.GetWarehouseData(stdItemId, itemId, false, plant, group)).IsLotControl);
        }

        [Test]
        public void OptionsChooseWhichLevelOfProductDataTheWorkUses()
        {
            // A separate data set keeps the options saved below off the shared B39 plant.
            PdmData other = new PdmData("B39O");
            int std = other.SaveStdItem("B39O-CAP", "PCS");
            int item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B39O-CAP")).Items.Single().Id;
            int group = other.Group.Id, plant = other.Plant.Id;
            // A BOX unit with factors 10 and 1 is added to the standard item. The purchase lookup
            // at the end reports these factors together with the purchase unit BOX.
            ServiceCall.Run(() => StdItemLogic.AddStdItemUM(new List<StdItemUMDTO> { new StdItemUMDTO { StdItemID = std, UMCode = "BOX", Factor1 = 10, Factor2 = 1 } }));
            // Finance rows exist at both levels (3 at the group, 4 at the plant), so the chosen
            // level shows in the tax group. Planning exists only at the plant, and the other data
            // only at the group.
            ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(new ItemFinanceDataDTO { EntityID = group, StdItemID = std, ItemID = item, TaxGroupCode = 3 }));
            ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(new ItemFinanceDataDTO { EntityID = plant, StdItemID = std, ItemID = item, TaxGroupCode = 4 }));
            ServiceCall.Run(() => ProdDataLogic.SavePurchaseData(new ItemPurchaseDataDTO { EntityID = group, StdItemID = std, ItemID = item, PurchaseUMCode = "BOX", IsUrgent = "Y" }));
            ServiceCall.Run(() => ProdDataLogic.SaveSalesData(new ItemSalesDataDTO { EntityID = group, StdItemID = std, ItemID = item, ListPrice = 5 }));
            ServiceCall.Run(() => ProdDataLogic.SavePlanData(new ItemPlanningDataDTO { EntityID = plant, StdItemID = std, ItemID = item, LeadTime = 6 }));
            ServiceCall.Run(() => ProdDataLogic.SaveWarehouseData(new ItemWarehouseDataDTO { EntityID = group, StdItemID = std, ItemID = item, InvUMCode = "BOX", IsLotControl = "Y" }));

            // no option: the group's data of the item (level 4, and 3 for a std item without family)
            Assert.AreEqual(3, ServiceCall.Run(() => ProdDataLogic.GetFinanceDataBySCTOption(std, item, plant, group)).TaxGroupCode);
            Assert.AreEqual(5m, ServiceCall.Run(() => ProdDataLogic.GetSalesDataBySCTOption(std, item, plant, group)).ListPrice);
            // Planning data exists only at the plant, so without an option the group-level lookup
            // returns null.
            Assert.IsNull(ServiceCall.Run(() => ProdDataLogic.GetPlanDataBySCTOption(std, item, plant, group)));
            Assert.AreEqual("BOX", ServiceCall.Run(() => ProdDataLogic.GetPurchaseUMCode(item, std, plant, group)));
            Assert.AreEqual("BOX", ServiceCall.Run(() => ProdDataLogic.GetInvUMCode(item, std, plant, group)));
            // The group's warehouse row has IsLotControl "Y", yet lot control reads false while no
            // LOT_CONTROL option is set.
            Assert.IsFalse(ServiceCall.Run(() => ProdDataLogic.GetIsLotControl(item, std, plant, group)));
            // Warehouse item info takes its unit and lot flag from the same group row: BOX and
            // false.
            ItemDTO unlotted = ServiceCall.Run(() => ProdDataLogic.GetItemInfoByEntity(plant, group, item, ZENSANIAConst.ProdData_Type.WarehouseData));
            Assert.AreEqual(new object[] { "BOX", false }, new object[] { unlotted.DefaultUMCode, unlotted.IsLotControl });

            // level 1: the entity's data of the item
            Option(plant, "FINANCE_DATA_LEVEL", "1");
            Option(plant, "PLANNING_DATA_LEVEL", "1");
            Option(plant, "WAREHOUSE_DATA_LEVEL", "1");
            Option(plant, "LOT_CONTROL", "Y");
            // Level 1 moves the finance, planning and warehouse lookups to the plant, so finance
            // returns 4 and planning returns lead time 6.
            Assert.AreEqual(4, ServiceCall.Run(() => ProdDataLogic.GetFinanceDataBySCTOption(std, item, plant, group)).TaxGroupCode);
            Assert.AreEqual(6, ServiceCall.Run(() => ProdDataLogic.GetPlanDataBySCTOption(std, item, plant, group)).LeadTime);
            // The plant has no warehouse row yet, so the warehouse data, the inventory unit and
            // lot control all come back empty or false at level 1.
            Assert.IsNull(ServiceCall.Run(() => ProdDataLogic.GetWarehouseDataBySCTOption(std, item, plant, group)));
            Assert.IsNull(ServiceCall.Run(() => ProdDataLogic.GetInvUMCode(item, std, plant, group)));
            Assert.IsFalse(ServiceCall.Run(() => ProdDataLogic.GetIsLotControl(item, std, plant, group)));
            ServiceCall.Run(() => ProdDataLogic.SaveWarehouseData(new ItemWarehouseDataDTO { EntityID = plant, StdItemID = std, ItemID = item, InvUMCode = "PCS", IsLotControl = "Y" }));
            // Once the plant has a warehouse row with IsLotControl "Y", and LOT_CONTROL is "Y",
            // lot control reads true. Both are needed.
            Assert.IsTrue(ServiceCall.Run(() => ProdDataLogic.GetIsLotControl(item, std, plant, group)));

            // Warehouse item info now follows the plant row: PCS and lot controlled.
            ItemDTO forWarehouse = ServiceCall.Run(() => ProdDataLogic.GetItemInfoByEntity(plant, group, item, ZENSANIAConst.ProdData_Type.WarehouseData));
            Assert.AreEqual("PCS", forWarehouse.DefaultUMCode);
            Assert.IsTrue(forWarehouse.IsLotControl);
            // No purchase level option is set, so purchase info still comes from the group row. It
            // gives BOX, urgent, and the 10 and 1 factors of the BOX unit.
            ItemDTO forPurchase = ServiceCall.Run(() => ProdDataLogic.GetItemInfoByEntity(plant, group, item, ZENSANIAConst.ProdData_Type.PurchaseData));
            Assert.AreEqual(new object[] { "BOX", true, 10m, 1m }, new object[] { forPurchase.DefaultUMCode, forPurchase.IsUrgent, forPurchase.Factor1, forPurchase.Factor2 });
        }
    
        [Test]
        public void VendorsOfAnItemAreAddedChangedAndRemoved()
        {
            Entity vendor = ServiceCall.Make(new Entity { EntityCode = "B39-V", EntityName = "Vendor", ShortName = "Vend", BGEntity = data.Group });
            // One vendor link is made for the plant, the standard item and the item, marked
            // primary at price 8.
            ServiceCall.Run(() => ProdDataLogic.AddItemVendors(new List<ItemVendorDTO> { new ItemVendorDTO { EntityID = data.Plant.Id, VendorID = vendor.Id, StdItemID = stdItemId, ItemID = itemId, VendorPrice = 8, IsPrimary = true } }));
            // The filter names the property paths StdItem.Id and Entity.Id of the vendor link.
            List<Filter> ofItem = new List<Filter> { Filter.Equal("StdItem.Id", stdItemId), Filter.Equal("Entity.Id", data.Plant.Id) };
            ItemVendorDTO read = ServiceCall.Run(() => ProdDataLogic.GetItemVendors(ofItem)).Single();
            // The vendor's EntityCode and ShortName come back as VendorEntityCode and
            // VendorShortName, read from the vendor entity.
            Assert.AreEqual(new object[] { "B39-V", "Vend", itemId, true, 8m }, new object[] { read.VendorEntityCode, read.VendorShortName, read.ItemID, read.IsPrimary, read.VendorPrice });

            read.VendorPrice = 7.5m;
            read.IsPrimary = false;
            // The DTO that was read is changed and passed back, so the update finds the link by
            // the ids it carries.
            ServiceCall.Run(() => ProdDataLogic.UpdateItemVendors(new List<ItemVendorDTO> { read }));
            // GetItemVendorsByFilter is a second read path with the same filter. It is used from
            // here on to confirm the update and then the removal.
            ItemVendorDTO changed = ServiceCall.Run(() => ProdDataLogic.GetItemVendorsByFilter(ofItem)).Single();
            Assert.AreEqual(new object[] { 7.5m, false }, new object[] { changed.VendorPrice, changed.IsPrimary });

            ServiceCall.Run(() => ProdDataLogic.RemoveItemVendors(new List<ItemVendorDTO> { changed }));
            Assert.AreEqual(0, ServiceCall.Run(() => ProdDataLogic.GetItemVendorsByFilter(ofItem)).Count);
        }

        [Test]
        public void MaterialTypesAndTheLocationAdministrationOfStorageAreasAreLookedUp()
        {
            ServiceCall.Make(new MaterialType { MaterialTypeCode = "B39-FAB", MaterialTypeName = "Fabric", LanguageCode = "en-US" });
            Assert.AreEqual("Fabric", ServiceCall.Run(() => ProdDataLogic.GetMaterialTypeByFilter(new List<Filter> { Filter.Equal("MaterialTypeCode", "B39-FAB") })).Items.Single().MaterialTypeName);

            int plant = data.Plant.Id;
            // Only the warehouse carries a LocationAdminType. The first storage area belongs to
            // it, while the second has no warehouse.
            Warehouse warehouse = ServiceCall.Make(new Warehouse { WarehouseCode = "B39-W", WarehouseName = "W", LocationAdminType = 1, Entity = data.Plant, BGEntity = data.Group });
            StorageArea area = ServiceCall.Make(new StorageArea { StorageAreaCode = "B39-A", StorageAreaName = "A", Warehouse = warehouse, Entity = data.Plant, BGEntity = data.Group });
            StorageArea loose = ServiceCall.Make(new StorageArea { StorageAreaCode = "B39-L", StorageAreaName = "L", Entity = data.Plant, BGEntity = data.Group });
            // Before WAREHOUSE_MANAGEMENT is set for the plant, the area in the warehouse reads
            // Unknown.
            Assert.AreEqual(ZENSANIAConst.LocationAdminType.Unknown, ServiceCall.Run(() => ProdDataLogic.GetLocationAdminType(area.Id, plant)));
            Option(plant, "WAREHOUSE_MANAGEMENT", "Y");
            // With the option set, the area in the warehouse gives Yes. The area without a
            // warehouse and the id 0 both give Unknown.
            Dictionary<int, ZENSANIAConst.LocationAdminType> types = ServiceCall.Run(() => ProdDataLogic.GetLocationAdminTypeList(new List<int> { area.Id, loose.Id, 0 }, plant));
            // The values are compared in the order the ids were passed in, so the dictionary is
            // expected to enumerate in that order.
            Assert.AreEqual(new[] { ZENSANIAConst.LocationAdminType.Yes, ZENSANIAConst.LocationAdminType.Unknown, ZENSANIAConst.LocationAdminType.Unknown }, types.Values.ToArray());
        }
    }
}
