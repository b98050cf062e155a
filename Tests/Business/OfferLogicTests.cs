/*
 * Tests offers through OfferLogic, with each call wrapped in ServiceCall.Run. An offer with two
 * lines is saved, listed, read with its line numbers and amounts, and moved through approval to
 * started and then closed. The second test shows that the start date decides whether approval
 * starts an offer, and that DeleteOffer removes a draft.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.EC;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Offers.
    /// </summary>
    [TestFixture]
    public class OfferLogicTests
    {
        /// <summary>
        /// Saves a draft offer with lines of 2 × 5 = 10 and 1 × 7 = 7, so TotalAmount is 17, valid
        /// for 30 days from start, and returns the new offer's Id.
        /// </summary>
        private static int SaveOffer(string code, Entity group, Item item, DateTime start)
        {
            ZENSANIARecords<OfferDetailDTO> details = new ZENSANIARecords<OfferDetailDTO>();
            details.Created.Add(new OfferDetailDTO { LineNum = 1, ItemID = item.Id, Qty = 2, UMCode = "PCS", UnitPrice = 5, Amount = 10 });
            details.Created.Add(new OfferDetailDTO { LineNum = 2, ItemID = item.Id, Qty = 1, UMCode = "PCS", UnitPrice = 7, Amount = 7 });
            OfferDTO offer = new OfferDTO { OfferCode = code, isAuto = "N", EntityID = group.Id, SellerID = group.Id, BuyerID = group.Id, BillToID = group.Id,
                ShipFromID = group.Id, ShipToID = group.Id, CurrencyCode = "CNY", ExchangeRate = 1, TotalAmount = 17, Status = (int)StatusValues.Draft,
                DocumentDate = start, StartDate = start, ExpireDate = start.AddDays(30) };
            return ServiceCall.Run(() => OfferLogic.SaveOffer(offer, details));
        }

        private static Item NewItem(string code)
        {
            // Creates the standard item through PdmData, then an item with code suffix -I linked
            // to it.
            int std = new PdmData(code).SaveStdItem(code + "-S", "PCS");
            return ServiceCall.Make(new Item { ItemCode = code + "-I", StdItem = new StdItemManager().GetById(std) });
        }

        [Test]
        public void OfferIsSavedListedStartedAndClosed()
        {
            Entity group = ServiceCall.MakeGroup("B59-G1");
            Item item = NewItem("B59");
            int id = SaveOffer("B59-O1", group, item, DateTime.Today.AddDays(-1));
            ZENSANIAList<OfferDTO> list = ServiceCall.Run(() => OfferLogic.GetOfferList(new PagingOptions(), new List<Filter> { Filter.Like("OfferCode", "B59-") }));
            Assert.AreEqual(new[] { "B59-O1" }, list.Items.Select(p => p.OfferCode).ToArray());
            Assert.AreEqual("B59-G1", list.Items[0].EntityName);

            OfferDTO read = ServiceCall.Run(() => OfferLogic.GetOfferById(id));
            // MaxLineNo is the highest LineNum of the two lines, 2.
            Assert.AreEqual(2, read.MaxLineNo);
            Assert.AreEqual(17m, ServiceCall.Run(() => OfferLogic.GetOfferDetailsById(id, new PagingOptions())).Items.Sum(p => p.Amount));

            ServiceCall.Run(() => OfferLogic.UpdateOfferStatus(id, StatusValues.Approved));
            // The offer started yesterday, so approving it moves its status straight to Started.
            Assert.AreEqual((int)StatusValues.Started, ServiceCall.Run(() => OfferLogic.GetOfferById(id)).Status);
            // DeleteOffer on a started offer leaves it in place; CloseOffer then sets it to
            // Closed, as the next assertion checks.
            ServiceCall.Run(() => OfferLogic.DeleteOffer(new List<int> { id }));
            ServiceCall.Run(() => OfferLogic.CloseOffer(new List<int> { id }));
            Assert.AreEqual((int)StatusValues.Closed, ServiceCall.Run(() => OfferLogic.GetOfferById(id)).Status);
        }

        [Test]
        public void OnlyDraftOffersAreDeletedAndOnlyApprovedOnesClosed()
        {
            Entity group = ServiceCall.MakeGroup("B59-G2");
            Item item = NewItem("B59-2");
            // This offer starts in ten days, so after approval its status stays Approved.
            int later = SaveOffer("B59-O2", group, item, DateTime.Today.AddDays(10));
            int draft = SaveOffer("B59-O3", group, item, DateTime.Today);
            ServiceCall.Run(() => OfferLogic.UpdateOfferStatus(later, StatusValues.Approved));
            Assert.AreEqual((int)StatusValues.Approved, ServiceCall.Run(() => OfferLogic.GetOfferById(later)).Status);
            // CloseOffer is expected to leave the draft as it is, so the DeleteOffer that follows
            // still removes it and only B59-O2 remains; B59-O1 from the other test is left out
            // because the Like filter matches it too.
            ServiceCall.Run(() => OfferLogic.CloseOffer(new List<int> { draft }));
            ServiceCall.Run(() => OfferLogic.DeleteOffer(new List<int> { draft }));
            Assert.AreEqual(new[] { "B59-O2" }, ServiceCall.Run(() => OfferLogic.GetOfferList(new PagingOptions(), new List<Filter> { Filter.Like("OfferCode", "B59-O") })).Items.Where(p => p.OfferCode != "B59-O1").Select(p => p.OfferCode).ToArray());
        }
    }
}
