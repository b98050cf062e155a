/*
 * Walks a standard item of family B37 from its color and size combinations to a made item and
 * back. The family's attribute settings 1 and 2 put color in Attr1 and size in Attr2.
 * GetDisplayItems offers each saved color paired with each saved size that has no item yet,
 * SaveItemFromItemList turns one offer into an item, and RemoveItem makes it offerable again. The
 * steps run in order, each reading what the one before stored through ServiceCall.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Items of a standard item, one for each of its colors and sizes that its family asks for.
    /// </summary>
    [TestFixture]
    public class ItemLogicTests
    {
        [Test]
        public void ItemsAreMadeForTheColorAndSizeCombinationsNotYetMade()
        {
            PdmData data = new PdmData("B37");
            ItemFamily family = ServiceCall.Make(new ItemFamily { FamilyCode = "B37", FamilyName = "B37" });
            ServiceCall.Make(new FamilyDetail { ItemFamily = family, AttrSetting = ServiceCall.Make(new AttrSetting { AttrNo = 1, AttrDisplayName = "Color" }) });
            ServiceCall.Make(new FamilyDetail { ItemFamily = family, AttrSetting = ServiceCall.Make(new AttrSetting { AttrNo = 2, AttrDisplayName = "Size" }) });
            ServiceCall.Make(new Color { ColorCode = "B37R", ColorName = "Red" });
            ServiceCall.Make(new Color { ColorCode = "B37B", ColorName = "Blue" });
            ServiceCall.Make(new Size { SizeCode = "B37S", SizeName = "Small" });
            StdItemDTO tee = data.NewStdItem("B37-TEE", "PCS");
            tee.ItemFamilyID = family.Id;
            int id = ServiceCall.Run(() => StdItemLogic.SaveStdItem(tee));
            ServiceCall.Run(() => StdItemLogic.SaveStdItemColor(new List<StdItemColorDTO> { new StdItemColorDTO { StdItemID = id, ColorCode = "B37R" }, new StdItemColorDTO { StdItemID = id, ColorCode = "B37B" } }));
            ServiceCall.Run(() => StdItemLogic.SaveStdItemSize(new List<StdItemSizeDTO> { new StdItemSizeDTO { StdItemID = id, SizeCode = "B37S" } }));

            // Two colors times one size give two offers, Red/Small and Blue/Small; the names are
            // joined and sorted so the check does not rest on the order of the list.
            List<ItemDisplayDTO> toMake = ServiceCall.Run(() => ItemLogic.GetDisplayItems(new PagingOptions(), new List<Filter>(), id));
            Assert.AreEqual(new[] { "Blue/Small", "Red/Small" }, toMake.Select(p => p.ColorName + "/" + p.SizeName).OrderBy(p => p).ToArray());
            ItemDisplayDTO red = toMake.Single(p => p.ColorCode == "B37R");
            // ItemCode here is only a suffix: the saved item's code becomes the standard item's
            // code followed by it, so B37-TEE plus -RS gives B37-TEE-RS, as checked below.
            red.ItemCode = "-RS";
            red.ItemBarCode = "690001";
            red.BGID = data.Group.Id;
            ServiceCall.Run(() => ItemLogic.SaveItemFromItemList(new List<ItemDisplayDTO> { red }));
            // Once Red/Small is made it drops out of the offers, and only Blue remains.
            Assert.AreEqual(new[] { "B37B" }, ServiceCall.Run(() => ItemLogic.GetDisplayItems(new PagingOptions(), new List<Filter>(), id)).Select(p => p.ColorCode).ToArray());

            // Filtering on StdItem.Id finds the one item made so far, with the color code in
            // Attr1, the size code in Attr2 and the standard item's name.
            ItemAttrDTO made = ServiceCall.Run(() => ItemLogic.GetItemAttrs(new PagingOptions(), new List<Filter> { Filter.Equal("StdItem.Id", id) })).Items.Single();
            Assert.AreEqual(new[] { "B37-TEE-RS", "B37R", "B37S", "B37-TEE name" }, new[] { made.ItemCode, made.Attr1, made.Attr2, made.ItemName });

            ItemDTO asItem = ServiceCall.Run(() => ProdDataLogic.GetItemForEntity(false, "B37", data.Group.Id, data.Group.Id, new List<Filter> { Filter.Equal("ItemCode", "B37-TEE-RS") }, new PagingOptions())).Items.Single();
            Assert.AreEqual(new[] { "B37R", "B37S" }, new[] { asItem.Attr1, asItem.Attr2 });

            // Only the bar code changes; the code and the name read back as before.
            ServiceCall.Run(() => ItemLogic.UpdateItemBarCode(new ItemBasicDTO { ItemBarCode = "690002" }, made.Id));
            ItemBasicDTO basic = ServiceCall.Run(() => ItemLogic.GetItemBasicById(made.Id));
            Assert.AreEqual(new[] { "B37-TEE-RS", "690002", "B37-TEE name" }, new[] { basic.ItemCode, basic.ItemBarCode, basic.StdItemName });

            // the item that SaveStdItem made has no attribute row
            Item plain = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B37-TEE")).Items.Single();
            // It carries ItemType 2, and GetItemBasicById still reads it even though it has no
            // attribute row.
            Assert.IsNull(plain.BAItemAttr);
            Assert.AreEqual(2, plain.ItemType);
            Assert.AreEqual("B37-TEE", ServiceCall.Run(() => ItemLogic.GetItemBasicById(plain.Id)).ItemCode);

            ServiceCall.Run(() => ItemLogic.RemoveItem(new List<int> { made.Id }));
            Assert.AreEqual(0, ServiceCall.Run(() => ItemLogic.GetItemAttrs(new PagingOptions(), new List<Filter> { Filter.Equal("StdItem.Id", id) })).TotalRecordCount);
            // With the made item gone, Red/Small is offered again, so the count is back to two.
            Assert.AreEqual(2, ServiceCall.Run(() => ItemLogic.GetDisplayItems(new PagingOptions(), new List<Filter>(), id)).Count);
        }
    }
}
