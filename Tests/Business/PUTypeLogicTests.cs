/*
 * Exercises the PR type and order type business logic against stored data. Each test creates
 * records whose codes share a test-specific prefix, reads them back through paged summaries or by
 * id, renames one and saves it again, and then deletes and checks the counts. Filtering with
 * Filter.Like on that prefix keeps the counts independent of other rows in the same tables. The
 * purchasing groups of a PR type are read back sorted before they are compared.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// PR types and their purchasing groups, order types.
    /// </summary>
    [TestFixture]
    public class PUTypeLogicTests
    {
        /// <summary>
        /// The ids are sorted so that list equality in the assertions compares contents and does
        /// not depend on the order the logic returns them in.
        /// </summary>
        private static List<int> Groups(int prTypeId)
        {
            return ServiceCall.Run(() => PrTypeLogic.GetPUGroups(prTypeId).OrderBy(p => p).ToList());
        }

        [Test]
        public void PrTypeIsSavedFoundGivenGroupsAndRemoved()
        {
            int bg = ServiceCall.MakeGroup("B54-BG").Id;
            // SavePRType returns the new id, while SaveOrCreatePRType at the next line returns the
            // saved DTO. Both entry points are used, so each is covered.
            int id = ServiceCall.Run(() => PrTypeLogic.SavePRType(new PRTypeDTO { PRTypeCode = "B54-A", PRTypeName = "Stock", BGID = bg, Status = 41 }));
            PRTypeDTO saved = ServiceCall.Run(() => PrTypeLogic.SaveOrCreatePRType(new PRTypeDTO { PRTypeCode = "B54-B", PRTypeName = "Assets", BGID = bg }));
            List<Filter> filters = new List<Filter> { Filter.Like("PRTypeCode", "B54-") };
            // With a page size of 1, the page holds only one of the two B54 types. The assertion
            // below expects B54-B, which shows that sorting PRTypeCode with false puts the later
            // code first. TotalRecordCount still reports 2, the count over all pages.
            PagingOptions paging = new PagingOptions { PageNumber = 1, PageSize = 1 };
            paging.SortBy.Add(new SortBy("PRTypeCode", false));
            ZENSANIAList<PRTypeDTO> page = ServiceCall.Run(() => PrTypeLogic.GetPrTypeSummary(paging, filters));
            Assert.AreEqual(new[] { "B54-B" }, page.Items.Select(p => p.PRTypeCode).ToArray());
            Assert.AreEqual(2, page.TotalRecordCount);

            // The type is read back by id before it is renamed, so the second save updates the
            // existing row and does not create a new one.
            PRTypeDTO a = ServiceCall.Run(() => PrTypeLogic.GetPRTypeById(id));
            a.PRTypeName = "Stock items";
            ServiceCall.Run(() => PrTypeLogic.SaveOrCreatePRType(a));
            Assert.AreEqual("Stock items", ServiceCall.Run(() => PrTypeLogic.GetPRTypeById(id)).PRTypeName);

            // Adding 1, 2 and 3 and then removing only 2 leaves 1 and 3. This shows that
            // RemovePUGroups drops just the listed ids.
            ServiceCall.Run(() => PrTypeLogic.AddPUGroups(id, new List<int> { 1, 2, 3 }));
            ServiceCall.Run(() => PrTypeLogic.RemovePUGroups(id, new List<int> { 2 }));
            Assert.AreEqual(new List<int> { 1, 3 }, Groups(id));
            ServiceCall.Run(() => PrTypeLogic.RemoveAllPUGroups(id));
            Assert.IsEmpty(Groups(id));
            // Group 4 is added back so that RemoveAllGroups, a second way to clear the groups, has
            // something to clear.
            ServiceCall.Run(() => PrTypeLogic.AddPUGroups(id, new List<int> { 4 }));
            ServiceCall.Run(() => PrTypeLogic.RemoveAllGroups(id));
            Assert.IsEmpty(Groups(id));

            // Both types go in one call. Afterwards the prefix filter with default paging finds
            // none of them.
            ServiceCall.Run(() => PrTypeLogic.RemovePrType(new List<int> { id, saved.Id }));
            Assert.AreEqual(0, ServiceCall.Run(() => PrTypeLogic.GetPrTypeSummary(new PagingOptions(), new List<Filter> { Filter.Like("PRTypeCode", "B54-") })).TotalRecordCount);
        }

        [Test]
        public void GroupsOfAnUnknownPrTypeAreRefused()
        {
            // The first call is made without ServiceCall.Run and still throws. An id of 0 and an
            // id with no stored PR type are refused the same way, and so is adding groups to id 0.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => PrTypeLogic.GetPUGroups(0));
            Assert.Throws<System.ArgumentOutOfRangeException>(() => ServiceCall.Run(() => PrTypeLogic.AddPUGroups(0, new List<int> { 1 })));
            Assert.Throws<System.ArgumentOutOfRangeException>(() => ServiceCall.Run(() => PrTypeLogic.GetPUGroups(987654)));
        }

        [Test]
        public void OrderTypeIsSavedFoundByRoleAndRemoved()
        {
            // The purchase type gets OrderRoleType 2 and the sales type gets 1. Filtering
            // BindPurOrSalesOrder on role 2 then returns only B56-PO.
            OrderTypeDTO po = ServiceCall.Run(() => OrderTypeLogic.SaveOrUpdateOrderType(new OrderTypeDTO { OrderTypeCode = "B56-PO", OrderTypeName = "Purchase", OrderRoleType = 2 }));
            ServiceCall.Run(() => OrderTypeLogic.SaveOrUpdateOrderType(new OrderTypeDTO { OrderTypeCode = "B56-SO", OrderTypeName = "Sales", OrderRoleType = 1 }));
            List<Filter> filters = new List<Filter> { Filter.Like("OrderTypeCode", "B56-") };
            Assert.AreEqual(2, ServiceCall.Run(() => OrderTypeLogic.GetOrderTypeList(new PagingOptions(), filters)).TotalRecordCount);
            Assert.AreEqual(new[] { "B56-PO" }, ServiceCall.Run(() => OrderTypeLogic.BindPurOrSalesOrder(new List<Filter> { Filter.Like("OrderTypeCode", "B56-"), Filter.Equal("OrderRoleType", 2) })).Items.Select(p => p.OrderTypeCode).ToArray());
            // The int overload of GetOrderTypeList returns a plain sequence for one role type. It
            // is only checked for containing B56-SO, because other stored order types may share
            // role 1.
            Assert.IsTrue(ServiceCall.Run(() => OrderTypeLogic.GetOrderTypeList(1)).Any(p => p.OrderTypeCode == "B56-SO"));

            po.OrderTypeName = "Purchases";
            ServiceCall.Run(() => OrderTypeLogic.SaveOrUpdateOrderType(po));
            Assert.AreEqual("Purchases", ServiceCall.Run(() => OrderTypeLogic.GetOrderTypeById(po.Id)).OrderTypeName);
            // Deleting the purchase type leaves B56-SO, so the prefix count falls from 2 to 1.
            ServiceCall.Run(() => OrderTypeLogic.DeleteOrderType(new List<int> { po.Id }));
            Assert.AreEqual(1, ServiceCall.Run(() => OrderTypeLogic.GetOrderTypeList(new PagingOptions(), filters)).TotalRecordCount);
        }
    }
}
