/*
 * Checks two lookups of LegalEntityLogic against rows built in place. An entity finds its set of
 * books and accounting period through its legal entity, and the period is the one whose begin and
 * end dates hold the given date. An item's tax rate comes from a tax assignment keyed on the
 * item's tax group. When the buyer has a supplier with a tax group, the assignment is keyed on
 * that group too, and with no match a TaxGroupException is thrown.
 */
using System;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.FI.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The set of books and accounting period of an entity's legal entity, and the tax rate of an item.
    /// </summary>
    [TestFixture]
    public class LegalEntityLogicTests
    {
        [Test]
        public void EntityPostsInThePeriodOfItsLegalEntitysBooks()
        {
            Entity legal = ServiceCall.MakeGroup("B44-LE");
            Entity plant = ServiceCall.Make(new Entity { EntityCode = "B44-PL", EntityName = "Plant", LegalEntity = legal, BGEntity = legal });
            Entity alone = ServiceCall.MakeGroup("B44-NO");
            SetOfBook books = ServiceCall.Make(new SetOfBook { BookSetCode = "B44", BookSetName = "Books", CurrencyCode = "CNY" });
            // The LegalEntity row shares its Id with the legal entity and carries the books that
            // the plant reaches through its LegalEntity link.
            ServiceCall.Make(new LegalEntity { Id = legal.Id, SetOfBook = books });
            // Each period ends at 23:59:59 of its last day, so a date on the day after falls into
            // the next period, or into none.
            ServiceCall.Make(new AccountingPeriod { SOBID = books.Id, AccYear = 2024, AccPeriod = 1, BeginDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 1, 31, 23, 59, 59) });
            ServiceCall.Make(new AccountingPeriod { SOBID = books.Id, AccYear = 2024, AccPeriod = 2, BeginDate = new DateTime(2024, 2, 1), EndDate = new DateTime(2024, 2, 29, 23, 59, 59) });

            Assert.AreEqual("B44", ServiceCall.Run(() => LegalEntityLogic.GetSOBbyEntityID(plant.Id)).BookSetCode);
            AccountingPeriodDTO period = ServiceCall.Run(() => LegalEntityLogic.GetAccountingInfo(plant.Id, new DateTime(2024, 2, 10)));
            Assert.AreEqual(new[] { books.Id, 2024, 2 }, new[] { period.SOBID, period.AccYear, period.AccPeriod });
            // The begin date itself belongs to the period: 1 February gives period 2, not period
            // 1.
            Assert.AreEqual(2, ServiceCall.Run(() => LegalEntityLogic.GetAccountingInfo(plant.Id, new DateTime(2024, 2, 1))).AccPeriod);
            // A date after the last period, and an entity with no legal entity row, both end in
            // SOBException.
            Assert.Throws<SOBException>(() => ServiceCall.Run(() => LegalEntityLogic.GetAccountingInfo(plant.Id, new DateTime(2024, 3, 10))));
            Assert.Throws<SOBException>(() => ServiceCall.Run(() => LegalEntityLogic.GetSOBbyEntityID(alone.Id)));
        }

        [Test]
        public void ItemTaxRateComesFromTheAssignmentOfItsTaxGroup()
        {
            PdmData data = new PdmData("B44");
            int std = data.SaveStdItem("B44-TEE", "PCS");
            int item = new ItemManager().GetByCriteria(Filter.Equal("ItemCode", "B44-TEE")).Items.Single().Id;
            Entity buyer = ServiceCall.MakeGroup("B44-BUY");
            Entity seller = ServiceCall.MakeGroup("B44-SELL");
            Func<decimal> rate = () => ServiceCall.Run(() => LegalEntityLogic.GetItemTaxRateValue(std, item, buyer.Id, seller.Id, data.Plant.Id, data.Group.Id));

            // There is no finance data yet, so the item has no tax group.
            Assert.Throws<TaxGroupException>(() => rate());
            ServiceCall.Run(() => ProdDataLogic.SaveFinanceData(new ItemFinanceDataDTO { EntityID = data.Group.Id, StdItemID = std, ItemID = item, TaxGroupCode = 44 }));
            // Tax group 44 is now set, but no assignment names it yet.
            Assert.Throws<TaxGroupException>(() => rate());
            TaxCategory vat = ServiceCall.Make(new TaxCategory { TaxCategoryCode = "B44-VAT", TaxCategoryName = "VAT", TaxRate = 0.13m, BGEntity = data.Group });
            ServiceCall.Make(new TaxAssignment { ItemTaxGroupCode = 44, TaxCategory = vat });
            // The assignment without a partner group applies to a buyer that has no supplier
            // record.
            Assert.AreEqual(0.13m, rate());

            // the plant buys: its supplier's tax group picks the assignment
            SupplierBP bp = ServiceCall.Make(new SupplierBP { Entity = data.Plant, OwnerEntity = data.Plant, PartnerEntity = seller, GlobalPRCode = 20 });
            bp.BASupplier = ServiceCall.Make(new Supplier { SupplierBP = bp, BPTaxGroupCode = 5 });
            ServiceCall.Make(new TaxAssignment { ItemTaxGroupCode = 44, BPTaxGroupCode = 5, TaxCategory = ServiceCall.Make(new TaxCategory { TaxCategoryCode = "B44-LOW", TaxRate = 0.09m }) });
            // With the plant as buyer, its supplier for the seller has group 5, and the assignment
            // for 44 and 5 gives 0.09 even though the general one for 44 still exists.
            Assert.AreEqual(0.09m, ServiceCall.Run(() => LegalEntityLogic.GetItemTaxRateValue(std, item, data.Plant.Id, seller.Id, data.Plant.Id, data.Group.Id)));
        }
    }
}
