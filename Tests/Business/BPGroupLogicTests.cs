/*
 * Runs the customer and supplier groups of one business group through their life. Two groups are
 * added under partner-role codes 10 and 20. They are then listed by code, one is found by business
 * group and code 20, renamed, and removed. Reopen runs between each write and the checks after it.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// A business group's groups of customers and suppliers.
    /// </summary>
    [TestFixture]
    public class BPGroupLogicTests : OrgFixture
    {
        [Test]
        public void BPGroupsAreAddedListedChangedAndRemoved()
        {
            int bg = NewGroup("B34-G").Id;
            BPGroupLogic.AddBPGroups(new List<BPGroupDTO>
            {
                new BPGroupDTO { BGID = bg, GlobalPRCode = 10, BPGroupCode = "KEY", BPGroupName = "Key accounts" },
                new BPGroupDTO { BGID = bg, GlobalPRCode = 20, BPGroupCode = "RAW", BPGroupName = "Raw material" }
            });
            Reopen();

            List<Filter> ofGroup = new List<Filter> { Filter.Equal("BGEntity.Id", bg) };
            PagingOptions byCode = new PagingOptions { PageNumber = 1, PageSize = 10 };
            // Sorting with true puts KEY before RAW, the ascending order of the codes.
            byCode.SortBy.Add(new SortBy("BPGroupCode", true));
            Assert.AreEqual(new[] { "KEY", "RAW" }, BPGroupLogic.GetAllBPGroup(byCode, ofGroup).Select(p => p.BPGroupCode).ToArray());
            // The business group together with role code 20 matches only the RAW group, so Single
            // holds.
            BPGroupDTO suppliers = BPGroupLogic.GetBPGroupsByFilter(new List<Filter> { Filter.Equal("BGEntity.Id", bg), Filter.Equal("GlobalPRCode", 20) }).Single();

            suppliers.BPGroupName = "Fabrics";
            BPGroupLogic.UpdateBPGroups(new List<BPGroupDTO> { suppliers });
            Reopen();
            Assert.AreEqual("Fabrics", BPGroupLogic.GetBPGroupsByFilter(new List<Filter> { Filter.Equal("BPGroupCode", "RAW"), Filter.Equal("BGEntity.Id", bg) }).Single().BPGroupName);

            // Removal takes the DTO that was read back; the KEY group stays.
            BPGroupLogic.RemoveBPGroups(new List<BPGroupDTO> { suppliers });
            Reopen();
            Assert.AreEqual(new[] { "KEY" }, BPGroupLogic.GetBPGroupsByFilter(ofGroup).Select(p => p.BPGroupCode).ToArray());
        }
    }
}
