/*
 * Exercises StdItemLogic through ServiceCall against data from a PdmData built once for the
 * fixture with the "B36" prefix. Each test saves its own item code, then checks round trips of the
 * item with its description and life data, unit-of-measure conversions, color and size selection
 * from groups, and care guide and technics records. Most calls run inside ServiceCall.Run; a few
 * run directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Standard items, their descriptions, life dates, colors, sizes, care guides, technics and units of measure.
    /// </summary>
    [TestFixture]
    public class StdItemLogicTests
    {
        /// <summary>
        /// Built once in OneTimeSetUp and shared by all tests; each test saves a different item
        /// code, so the tests do not collide on the item's key.
        /// </summary>
        private PdmData data;

        [OneTimeSetUp]
        public void Data()
        {
            data = new PdmData("B36");
        }

        private static StdItemDTO ByCode(string code)
        {
            // Uses default paging and an equality filter on ItemCode; SingleOrDefault yields null
            // when nothing matches, as after removal, and throws if two items match.
            return ServiceCall.Run(() => StdItemLogic.GetStdItemSummary(new PagingOptions(), new List<Filter> { Filter.Equal("ItemCode", code) })).Items.SingleOrDefault();
        }

        [Test]
        public void StdItemIsSavedWithItsItemAndBaseUnitThenEditedAndRemoved()
        {
            int id = data.SaveStdItem("B36-TEE", "PCS");

            StdItemDTO read = ByCode("B36-TEE");
            Assert.AreEqual(id, read.Id);
            Assert.AreEqual("B36 catalog", read.CatalogGroupName);
            Assert.AreEqual("W1", read.WaveCode);
            Assert.AreEqual(2, read.SeasonCode);
            Assert.AreEqual("u1", read.UDF1);
            Assert.AreEqual(ServiceCall.SignIn().Id, read.CreatedUserID);
            // Single asserts that saving an item creates exactly one unit row, the base one.
            StdItemUMDTO baseUnit = ServiceCall.Run(() => StdItemLogic.GetStdItemUMList(new List<Filter> { Filter.Equal("StdItemID", id) })).Single();
            Assert.AreEqual("PCS", baseUnit.UMCode);
            Assert.IsTrue(baseUnit.IsBase);
            // A second save with the same code is rejected with DuplicateKeyException rather than
            // creating another item.
            Assert.Throws<DuplicateKeyException>(() => data.SaveStdItem("B36-TEE", "PCS"));
            StdItem kept = ServiceCall.Run(() => new StdItemManager().GetById(id));
            // Holds the entity loaded before the edit, so the checks below can test set membership
            // after an edit and after a fresh load.
            HashSet<StdItem> keptItems = new HashSet<StdItem> { kept };

            read.ItemName = "Tee shirt";
            read.UDF1 = "u2";
            // read still carries its Id, so this save updates the existing item rather than
            // inserting a new one.
            ServiceCall.Run(() => StdItemLogic.SaveStdItem(read));
            kept.ItemName = "Tee shirt";
            // kept now differs only in ItemName and is still found, and so is a separately loaded
            // instance with the same id, so the test expects hashing and equality not to depend on
            // ItemName or on object identity.
            Assert.IsTrue(keptItems.Contains(kept));
            Assert.IsTrue(keptItems.Contains(ServiceCall.Run(() => new StdItemManager().GetById(id))));
            Assert.AreEqual("Tee shirt", ServiceCall.Run(() => StdItemLogic.GetStdItemById(id)).ItemName);
            Assert.AreEqual("u2", ByCode("B36-TEE").UDF1);

            ServiceCall.Run(() => StdItemLogic.UpdateStdItemDescription(new StdItemDescDTO { ItemDesc = "cotton", ItemWarranty = "1y", UDF5 = "care" }, id));
            StdItemDescDTO desc = ServiceCall.Run(() => StdItemLogic.GetStditemDescById(id));
            // ItemOriginal was not set in the DTO and is expected back as an empty string, not
            // null.
            Assert.AreEqual(new[] { "cotton", "1y", "care", "" }, new[] { desc.ItemDesc, desc.ItemWarranty, desc.UDF5, desc.ItemOriginal });

            ServiceCall.Run(() => StdItemLogic.UpdateStdItemLife(new StdItemLifeDTO { LaunchDate = new DateTime(2024, 3, 1), ListingYear = 2024 }, id));
            StdItemLifeDTO life = ServiceCall.Run(() => StdItemLogic.GetStditemLifeById(id));
            Assert.AreEqual(new DateTime(2024, 3, 1), life.LaunchDate);
            Assert.AreEqual(2024, life.ListingYear);

            ServiceCall.Run(() => StdItemLogic.RemoveStdItem(new List<int> { id }));
            Assert.IsNull(ByCode("B36-TEE"));
        }

        [Test]
        public void UnitsOfMeasureConvertQuantitiesToAndFromTheBaseUnit()
        {
            int id = data.SaveStdItem("B36-SOCK", "PCS");
            ServiceCall.Make(new GlobalUMCode { UMCode = "BOX", UMName = "Box", LanguageCode = Thread.CurrentThread.CurrentUICulture.Name });
            ServiceCall.Run(() => StdItemLogic.AddStdItemUM(new List<StdItemUMDTO> { new StdItemUMDTO { StdItemID = id, UMCode = "BOX", Factor1 = 12, Factor2 = 1 } }));

            StdItemUMDTO box = ServiceCall.Run(() => StdItemLogic.GetUMByUmCodeAndItemID(id, "BOX"));
            Assert.AreEqual(12m, box.Factor1);
            Assert.IsFalse(box.IsBase);
            Assert.AreEqual(24m, ServiceCall.Run(() => StdItemLogic.GetBaseQty(id, "BOX", 2)));
            Assert.AreEqual(3m, ServiceCall.Run(() => StdItemLogic.GetQtyFromBase(id, "BOX", 36)));
            // A null quantity returns 0 without raising NotFoundUMOfStdItemException for the
            // undefined KG unit, and this call runs outside ServiceCall.Run.
            Assert.AreEqual(0m, StdItemLogic.GetBaseQty(id, "KG", null));
            int itemId = new ItemManager().GetByCriteria(Filter.Equal("StdItem.Id", id)).Items.Single().Id;
            // Two rows: the base PCS from the save plus the BOX just added.
            Assert.AreEqual(2, ServiceCall.Run(() => StdItemLogic.GetStdItemUMListByItemID(itemId)).Count);
            Assert.AreEqual("Box", ServiceCall.Run(() => StdItemLogic.GetStdItemUMList(new List<Filter> { Filter.Equal("StdItemID", id), Filter.Equal("UMCode", "BOX") })).Single().UMName);
            // Codes are sorted before comparing so the assertion does not depend on the order the
            // summary returns.
            Assert.AreEqual(new[] { "BOX", "PCS" }, ServiceCall.Run(() => StdItemLogic.GetStdItemUMSummary(new PagingOptions(), new List<Filter> { Filter.Equal("StdItemID", id) })).Select(p => p.UMCode).OrderBy(p => p).ToArray());

            box.Factor1 = 6;
            ServiceCall.Run(() => StdItemLogic.UpdateStdItemUM(new List<StdItemUMDTO> { box }));
            // After Factor1 changes to 6, 2 BOX give 12 base PCS.
            Assert.AreEqual(12m, ServiceCall.Run(() => StdItemLogic.GetBaseQty(id, "BOX", 2)));
            ServiceCall.Run(() => StdItemLogic.DeleteStdItemUM(new List<StdItemUMDTO> { box }));
            // Once BOX is deleted, conversion in both directions and the unit lookup all throw
            // NotFoundUMOfStdItemException.
            Assert.Throws<NotFoundUMOfStdItemException>(() => ServiceCall.Run(() => StdItemLogic.GetBaseQty(id, "BOX", 2)));
            Assert.Throws<NotFoundUMOfStdItemException>(() => ServiceCall.Run(() => StdItemLogic.GetQtyFromBase(id, "BOX", 2)));
            Assert.Throws<NotFoundUMOfStdItemException>(() => ServiceCall.Run(() => StdItemLogic.GetUMByUmCodeAndItemID(id, "BOX")));
        }

        [Test]
        public void ColorsAndSizesAreChosenFromTheirGroups()
        {
            int id = data.SaveStdItem("B36-CAP", "PCS");
            Color red = ServiceCall.Make(new Color { ColorCode = "B36R", ColorName = "Red" });
            Color blue = ServiceCall.Make(new Color { ColorCode = "B36B", ColorName = "Blue" });
            // Colors join their group through its IsColors list, while sizes point to their group
            // through each Size's SizeGroup.
            ColorGroup colors = ServiceCall.Make(new ColorGroup { ColorGroupCode = "B36", ColorGroupName = "B36", IsColors = new List<Color> { red, blue } });
            SizeGroup sizes = ServiceCall.Make(new SizeGroup { SizeGroupCode = "B36", SizeGroupName = "B36" });
            ServiceCall.Make(new Size { SizeCode = "B36S", SizeName = "Small", SizeGroup = sizes });
            ServiceCall.Make(new Size { SizeCode = "B36L", SizeName = "Large", SizeGroup = sizes });

            ServiceCall.Run(() => StdItemLogic.SaveStdItemColor(new List<StdItemColorDTO> { new StdItemColorDTO { StdItemID = id, ColorCode = "B36R" } }));
            ServiceCall.Run(() => StdItemLogic.SaveStdItemSize(new List<StdItemSizeDTO> { new StdItemSizeDTO { StdItemID = id, SizeCode = "B36L" } }));

            // The result splits the group's members into Select, those chosen for this item, and
            // Unselect, the rest; here Red is chosen and Blue is not.
            Dictionary<SelectOption, List<ColorSimpleDTO>> chosenColors = ServiceCall.Run(() => StdItemLogic.GetStdItemColor(id, colors.Id));
            Assert.AreEqual("Red", chosenColors[SelectOption.Select].Single().ColorName);
            Assert.AreEqual("B36B", chosenColors[SelectOption.Unselect].Single().ColorCode);
            Dictionary<SelectOption, List<SizeSimpleDTO>> chosenSizes = ServiceCall.Run(() => StdItemLogic.GetStdItemSize(id, sizes.Id));
            Assert.AreEqual("Large", chosenSizes[SelectOption.Select].Single().SizeName);
            Assert.AreEqual("B36S", chosenSizes[SelectOption.Unselect].Single().SizeCode);

            // The remove call takes the Id of the chosen entry returned above.
            ServiceCall.Run(() => StdItemLogic.RemoveStdItemColor(new List<int> { chosenColors[SelectOption.Select].Single().Id }));
            ServiceCall.Run(() => StdItemLogic.RemoveStdItemSize(new List<int> { chosenSizes[SelectOption.Select].Single().Id }));
            // After removal both colors fall back to Unselect and no size stays selected.
            Assert.AreEqual(2, ServiceCall.Run(() => StdItemLogic.GetStdItemColor(id, colors.Id))[SelectOption.Unselect].Count);
            Assert.AreEqual(0, ServiceCall.Run(() => StdItemLogic.GetStdItemSize(id, sizes.Id))[SelectOption.Select].Count);
        }

        [Test]
        public void CareGuideAndTechnicsAreKeptPerStdItem()
        {
            int id = data.SaveStdItem("B36-COAT", "PCS");
            ServiceCall.Make(new CareSymbol { SymbolCode = "B36W30", SymbolName = "Wash 30" });
            Assert.AreEqual("Wash 30", ServiceCall.Run(() => StdItemLogic.GetCareSymbolDTO(new List<Filter> { Filter.Equal("SymbolCode", "B36W30") })).Items.Single().SymbolName);

            // The save returns the new record's Id; saving the read-back DTO below, which carries
            // that Id, updates the same guide so a single record remains.
            int guideId = ServiceCall.Run(() => StdItemLogic.SaveStdItemCareGuide(new StdItemCareGuideDTO { StdItemID = id, WashSymbolCode = "B36W30" }));
            StdItemCareGuideDTO guide = ServiceCall.Run(() => StdItemLogic.GetStdItemCareGuide(new List<Filter> { Filter.Equal("StdItemID", id) })).Items.Single();
            Assert.AreEqual(guideId, guide.Id);
            guide.IronSymbolCode = "I1";
            ServiceCall.Run(() => StdItemLogic.SaveStdItemCareGuide(guide));
            Assert.AreEqual("I1", ServiceCall.Run(() => StdItemLogic.GetStdItemCareGuide(new List<Filter> { Filter.Equal("StdItemID", id) })).Items.Single().IronSymbolCode);

            // One ZENSANIARecords carries created, updated and deleted rows so a single save call
            // applies all three kinds.
            ZENSANIARecords<StdItemTechnicsReqDTO> records = new ZENSANIARecords<StdItemTechnicsReqDTO>();
            records.Created.Add(new StdItemTechnicsReqDTO { StdItemID = id, SortNo = 1, TechnicsDesc = "double stitch" });
            records.Created.Add(new StdItemTechnicsReqDTO { StdItemID = id, SortNo = 2, TechnicsDesc = "press" });
            ServiceCall.Run(() => StdItemLogic.SaveStdItemTechnicsReq(records));
            // Sorted on SortNo so the descriptions come back in the order of SortNo 1 then 2.
            List<StdItemTechnicsReqDTO> technics = ServiceCall.Run(() => StdItemLogic.GetStdItemTechnicsReq(new PagingOptions { SortBy = new List<SortBy> { new SortBy("SortNo", true) } }, new List<Filter> { Filter.Equal("StdItemID", id) })).Items;
            Assert.AreEqual(new[] { "double stitch", "press" }, technics.Select(p => p.TechnicsDesc).ToArray());

            records = new ZENSANIARecords<StdItemTechnicsReqDTO>();
            technics[0].TechnicsDesc = "single stitch";
            records.Updated.Add(technics[0]);
            // The second batch edits the first row and deletes the second in the same save.
            records.Deleted.Add(technics[1]);
            ServiceCall.Run(() => StdItemLogic.SaveStdItemTechnicsReq(records));
            // AllRecord sets PageSize to 0, which asks for every matching row.
            Assert.AreEqual(new[] { "single stitch" }, ServiceCall.Run(() => StdItemLogic.GetStdItemTechnicsReq(PagingOptions.AllRecord, new List<Filter> { Filter.Equal("StdItemID", id) })).Items.Select(p => p.TechnicsDesc).ToArray());
        }
    }
}
