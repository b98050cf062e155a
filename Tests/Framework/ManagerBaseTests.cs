/*
 * Runs the data access managers against a live database: each test starts from the same four
 * samples and two groups rebuilt by AddSamples, then reads back through the managers and checks
 * what comes out. Every test shares the single session held by NHibernateSessionManager.Instance,
 * and the tests close it between a write and the check that follows. The tests cover filters,
 * paging with sorting, projections, HQL paging, refused duplicates, deletes blocked by references,
 * and transaction rollback.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.DataAccess;

namespace TELRAVIK.ZENSANIA.Tests.Framework
{
    /// <summary>
    /// The data access framework's managers, criteria, paging, sorting, projections and errors on PostgreSQL.
    /// </summary>
    [TestFixture]
    public class ManagerBaseTests
    {
        /// <summary>
        /// Set by AddSamples on every run, so tests can use the group ids without querying for them
        /// first.
        /// </summary>
        private SampleGroup _red;
        private SampleGroup _blue;

        [SetUp]
        public void AddSamples()
        {
            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            // Samples are deleted before groups because samples refer to groups; the reverse order
            // could hit that reference.
            session.GetISession().CreateQuery("delete from Sample").ExecuteUpdate();
            session.GetISession().CreateQuery("delete from SampleGroup").ExecuteUpdate();
            SampleGroupManager groups = new SampleGroupManager();
            _red = new SampleGroup { GroupName = "red" };
            _blue = new SampleGroup { GroupName = "blue" };
            groups.Save(_red);
            groups.Save(_blue);
            SampleManager samples = new SampleManager();
            samples.Save(new Sample { Code = "A1", Qty = 5, Group = _red });
            samples.Save(new Sample { Code = "A2", Qty = 7, Group = _blue });
            samples.Save(new Sample { Code = "B1", Qty = 1, Group = _red });
            // B2 has no group, so it is the only row matched by a null Group filter and the one
            // row an inner join on Group drops.
            samples.Save(new Sample { Code = "B2", Qty = 9 });
            ReopenSession();
        }

        /// <summary>
        /// Closing the session after a write means the next read cannot be answered from objects
        /// that session already holds.
        /// </summary>
        private static void ReopenSession()
        {
            NHibernateSessionManager.Instance.Session.Close();
        }

        [Test]
        public void SavedChangesAreSeenByTheNextSession()
        {
            SampleManager manager = new SampleManager();
            Sample sample = manager.GetUniqueByCriteria(Filter.Equal("Code", "A1"));
            sample.Qty = 50;
            manager.Update(sample);
            ReopenSession();

            Assert.AreEqual(50, new SampleManager().GetById(sample.Id).Qty);

            new SampleManager().Delete(sample.Id);
            ReopenSession();
            Assert.IsNull(new SampleManager().GetById(sample.Id));
        }

        [Test]
        public void DetachedCopyOfAnObjectAlreadyReadIsSaved()
        {
            SampleManager manager = new SampleManager();
            Sample read = manager.GetUniqueByCriteria(Filter.Equal("Code", "A1"));

            // This new instance has the same Id as an object the session already loaded; the test
            // expects SaveOrUpdate to store its values anyway.
            manager.SaveOrUpdate(new Sample { Id = read.Id, Code = "A1", Qty = 42, Group = read.Group });
            ReopenSession();

            Assert.AreEqual(42, new SampleManager().GetById(read.Id).Qty);
        }

        [Test]
        public void FiltersOnPropertiesAndAssociationPaths()
        {
            SampleManager manager = new SampleManager();

            Assert.AreEqual(new[] { "A1", "B1" }, Codes(manager.GetByCriteria(Filter.Equal("Group.GroupName", "red"))));
            Assert.AreEqual(new[] { "A1", "A2" }, Codes(manager.GetByCriteria(Filter.Like("Code", "A"))));
            // Qty 5 (A1) is left out, so GreaterThan is strict: only 7 and 9 match.
            Assert.AreEqual(new[] { "A2", "B2" }, Codes(manager.GetByCriteria(Filter.GreaterThan("Qty", 5))));
            Assert.AreEqual(new[] { "A1", "B2" }, Codes(manager.GetByCriteria(Filter.In("Code", new List<string> { "A1", "B2" }))));
            Assert.AreEqual(new[] { "B2" }, Codes(manager.GetByCriteria(Filter.Equal("Group", null))));
            Assert.AreEqual(new[] { "A2" }, Codes(manager.GetByCriteria(Filter.Equal("Group.Id", _blue.Id))));
        }

        [Test]
        public void PagesAreSortedAndCountAllMatches()
        {
            PagingOptions paging = new PagingOptions { PageNumber = 2, PageSize = 3 };
            paging.SortBy.Add(new SortBy("Qty", false));

            ZENSANIAList<Sample> page = new SampleManager().GetByCriteria(paging, new List<Filter>());

            Assert.AreEqual(4, page.TotalRecordCount);
            Assert.AreEqual(new[] { "B1" }, Codes(page));

            PagingOptions count = PagingOptions.FetchRecordCount;
            count.SortBy.Add(new SortBy("Qty", false));
            ZENSANIAList<Sample> counted = new SampleManager().GetByCriteria(count, new List<Filter>());
            // The count still covers all 4 rows, but the only item returned is the first in the
            // sort, B2.
            Assert.AreEqual(4, counted.TotalRecordCount);
            Assert.AreEqual(new[] { "B2" }, Codes(counted));
        }

        [Test]
        public void ProjectionFiltersAndSortsByProjectedNames()
        {
            PagingOptions paging = PagingOptions.AllRecord;
            paging.SortBy.Add(new SortBy("GroupName"));

            ZENSANIAList<SampleSummary> result = new SampleManager().Search(
                new List<Filter> { Filter.Like("Code", "2") }, paging,
                p => new SampleSummary { Id = p.Id, Code = p.Code, GroupName = p.Group.GroupName });

            Assert.AreEqual(new[] { "B2", "A2" }, result.Items.Select(p => p.Code).ToArray()); // NULL sorts lowest, as on SQL Server
            Assert.IsNull(result.Items[0].GroupName);
            Assert.AreEqual("blue", result.Items[1].GroupName);
        }

        [Test]
        public void HqlPagesTakeFiltersAndSorting()
        {
            PagingOptions paging = new PagingOptions { PageSize = 1 };
            // The sort and filter names use the query's aliases s and g. The red rows are A1 (Qty
            // 5) and B1 (Qty 1), so a descending page of 1 gives A1.
            paging.SortBy.Add(new SortBy("s.Qty", false));

            ZENSANIAList<SampleSummary> result = new SampleManager().GetPagedCollection<SampleSummary>(
                "select s.Id, s.Code, g.GroupName from Sample s join s.Group g", new[] { "Id", "Code", "GroupName" },
                paging, new List<Filter> { Filter.Equal("g.GroupName", "red") });

            Assert.AreEqual(2, result.TotalRecordCount);
            Assert.AreEqual("A1", result.Items.Single().Code);
        }

        [Test]
        public void DuplicateLogicIdentityIsRefused()
        {
            SampleManager manager = new SampleManager();
            // A new object whose Code matches A1 is refused. Saving an existing row with its own
            // Code is allowed, so the check does not count the object against itself.
            Assert.Throws<DuplicateKeyException>(() => manager.Save(new Sample { Code = "A1" }));

            Sample sample = manager.GetUniqueByCriteria(Filter.Equal("Code", "A2"));
            sample.Qty = 8;
            Assert.DoesNotThrow(() => manager.SaveOrUpdate(sample));
        }

        [Test]
        public void DeletingAReferencedObjectSaysItIsInUse()
        {
            SampleGroupManager groups = new SampleGroupManager();

            // Red is referenced by A1 and B1; the check reports the referring property as
            // "Sample.Group".
            Assert.AreEqual("Sample.Group", groups.ConstraintCheck(new[] { _red.Id }).Single().Value.Single());
            Assert.Throws<EntityInuseException>(() => groups.Delete(groups.GetById(_red.Id)));
            ReopenSession();
            // After the refused delete, a fresh session still finds the group.
            Assert.IsNotNull(new SampleGroupManager().GetById(_red.Id));
        }

        [Test]
        public void RolledBackTransactionLeavesNoChange()
        {
            INHibernateSession session = NHibernateSessionManager.Instance.Session;
            // Save runs inside this transaction, so the rollback discards C1 before anything is
            // committed.
            session.BeginTransaction();
            new SampleManager().Save(new Sample { Code = "C1" });
            session.RollbackTransaction();

            Assert.IsNull(new SampleManager().GetUniqueByCriteria(Filter.Equal("Code", "C1")));
        }

        /// <summary>
        /// The codes are sorted so tests can compare them with a fixed array whatever order the
        /// query returns.
        /// </summary>
        private static string[] Codes(ZENSANIAList<Sample> list)
        {
            return list.Items.Select(p => p.Code).OrderBy(p => p).ToArray();
        }
    }
}
