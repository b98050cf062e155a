/*
 * Exercises PriceSegmentManager's save, load, update and delete on PriceSegment records. A new
 * segment gets a name, a description, a price range from 64 to 92, and the first stored user as
 * both updater and creator. Create and Read persist such segments. Update restamps UpdatedDate on
 * the first stored segment, and Delete removes that segment. The user and price segment tables
 * must already hold rows.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    using System;
    using System.Collections.Generic;
    using NUnit.Framework;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	using TELRAVIK.Framework.DataAccess;

    [TestFixture]
    public class PriceSegmentTests : UNuitTestBase
    {
        /// <summary>
        /// Shared by all tests in this fixture instance; assigned in the constructor.
        /// </summary>
        protected PriceSegmentManager manager;

        public PriceSegmentTests()
        {
            manager = new PriceSegmentManager();
        }

        protected PriceSegment CreateNewPriceSegment()
        {
            PriceSegment segment = new PriceSegment();
            segment.PriceSegmentName = "Test Test Test Test Test Tes";
            segment.PriceSegmentDesc = "Test Test Test Test Test Te";
            // The lower bound of 64 is below the higher bound of 92, so the range is ordered.
            segment.LowerPrice = 64m;
            segment.HigherPrice = 92m;
            UserManager updatedUserManager = new UserManager();
            // The updater is looked up before the creator, and both resolve to the first user row.
            segment.UpdatedUser = updatedUserManager.GetAll(1)[0];
            UserManager createdUserManager = new UserManager();
            segment.CreatedUser = createdUserManager.GetAll(1)[0];
            segment.CreatedDate = DateTime.Now;
            segment.UpdatedDate = DateTime.Now;
            segment.Version = null;
            return segment;
        }

        protected PriceSegment GetFirstPriceSegment()
        {
            IList<PriceSegment> segments = manager.GetAll(1);
            if (segments.Count == 0)
            {
                // Caught by the calling test and reported again through
                // Assert.Fail(ex.ToString()).
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return segments[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                PriceSegment segment = CreateNewPriceSegment();
                // Only checks that Save returns something non-null.
                object result = manager.Save(segment);
                Assert.IsNotNull(result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Read()
        {
            try
            {
                PriceSegment segment = CreateNewPriceSegment();
                manager.Save(segment);
                PriceSegment loaded = manager.GetById(segment.Id);
                // The object equality check relies on PriceSegment's Equals.
                Assert.AreEqual(segment, loaded);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                PriceSegment segment = GetFirstPriceSegment();
                // Sets a timestamp that differs from the stored one so the reload can confirm the
                // write.
                segment.UpdatedDate = DateTime.Now;
                manager.Update(segment);
                PriceSegment loaded = manager.GetById(segment.Id);
                // Compares the two boxed DateTime values through NUnit's object overload.
                Assert.AreEqual((object)segment.UpdatedDate, (object)loaded.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                PriceSegment segment = GetFirstPriceSegment();
                // Removes a stored segment on every run.
                manager.Delete(segment);
                segment = manager.GetById(segment.Id);
                Assert.IsNull(segment);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
