/*
 * NUnit fixture that runs create, read, update and delete against PricingProcManager using rows
 * already in the data store. New records borrow the first user and entity rows, while Update and
 * Delete act on the first existing PricingProc. Every test catches any exception and turns it into
 * a failure that carries the exception's full text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.SD
{
    [TestFixture]
    public class PricingProcTests : UNuitTestBase
    {
        protected PricingProcManager manager;
        public PricingProcTests()
        {
            manager = new PricingProcManager();
        }
        protected PricingProc CreateNewPricingProc()
        {
            PricingProc o = new PricingProc();
            o.PricingProcCode = "Test ";
            o.Description = "Test Tes";
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager mgrCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			// Takes the first row from GetAll(1) with no emptiness check, unlike
			// GetFirstPricingProc, so the user and entity tables need at least one row.
			o.CreatedUser = mgrCreatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager mgrUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			o.UpdatedUser = mgrUpdatedUser.GetAll(1)[0];
            o.CreatedDate = DateTime.Now;
            o.UpdatedDate = DateTime.Now;
            o.Version = null;
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager mgrEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
			o.Entity = mgrEntity.GetAll(1)[0];
            return o;
        }

        protected PricingProc GetFirstPricingProc()
        {
            IList<PricingProc> l = manager.GetAll(1);
            if (l.Count == 0)
            {
                // Assert.Fail throws, so an empty table never reaches the l[0] index below.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return l[0];
        }
        [Test]
        public void Create()
        {
            try
            {
                PricingProc o = CreateNewPricingProc();
                object o_id = manager.Save(o);
                Assert.IsNotNull(o_id);
            }
            catch (Exception ex)
            {
                // Assertion failures raised inside the try are exceptions too, so they are caught
                // here and re-reported with their full text.
                Assert.Fail(ex.ToString());
            }
        }
        [Test]
        public void Read()
        {
            try
            {
                PricingProc o = CreateNewPricingProc();
                manager.Save(o);
                // Reads Id from o itself rather than from Save's return value, so this relies on
                // Save setting the id on the object.
                PricingProc o2 = manager.GetById(o.Id);
                Assert.AreEqual(o, o2);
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
                PricingProc o = GetFirstPricingProc();
                o.UpdatedDate = DateTime.Now;
                manager.Update(o);
                PricingProc o2 = manager.GetById(o.Id);
                Assert.AreEqual(o.UpdatedDate, o2.UpdatedDate);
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
                PricingProc o = GetFirstPricingProc();
                manager.Delete(o);
                // After the delete, GetById is expected to return null for the removed id, not to
                // throw.
                o = manager.GetById(o.Id);
                Assert.IsNull(o);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
