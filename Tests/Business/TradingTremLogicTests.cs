/*
 * Saves, lists by entity, changes and deletes one trading term through TradingTremLogic on a group
 * made by the OrgFixture base, with Reopen between the writes and the reads that check them.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// An entity's trading terms.
    /// </summary>
    [TestFixture]
    public class TradingTremLogicTests : OrgFixture
    {
        [Test]
        public void TermIsSavedListedChangedAndDeleted()
        {
            int entityId = NewGroup("B35").Id;
            TradingTermDTO term = TradingTremLogic.SaveOrUpdateTrading(new TradingTermDTO { EntityID = entityId, TermName = "Delivery", TermContent = "FOB" });
            Reopen();

            // The same entity filter serves both the first read and the final count.
            List<Filter> ofEntity = new List<Filter> { Filter.Equal("Entity.Id", entityId) };
            TradingTermDTO read = TradingTremLogic.GetTradingTrem(PagingOptions.Default, ofEntity).Items.Single();
            Assert.AreEqual("FOB", read.TermContent);
            // The creator's name is expected to be this fixture's class name.
            Assert.AreEqual(GetType().Name, read.CreateUserName);

            read.TermContent = "CIF";
            // Saving the read DTO updates the term in place; the count of 0 after deleting only
            // term.Id shows no second row was added.
            TradingTremLogic.SaveOrUpdateTrading(read);
            Reopen();
            Assert.AreEqual("CIF", TradingTremLogic.GetTradingTremById(term.Id).TermContent);

            TradingTremLogic.DeleteTradingTrem(new List<int> { term.Id });
            Reopen();
            Assert.AreEqual(0, TradingTremLogic.GetTradingTrem(PagingOptions.Default, ofEntity).TotalRecordCount);
        }
    }
}
