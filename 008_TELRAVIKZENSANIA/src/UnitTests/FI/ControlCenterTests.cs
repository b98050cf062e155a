/*
 * Runs create, read, update and delete tests for ControlCenter records through one
 * ControlCenterManager, using LoadById for lookups. CreateNewControlCenter attaches the first user
 * (for both CreatedUser and UpdatedUser) and the first set of books, and stamps the audit dates
 * with DateTime.Now. Update and Delete use the first stored control center from
 * GetFirstControlCenter. CreateNewCostCenterGroup in CostCenterGroupTests also reads this
 * manager's first row, so a Delete here shifts what that builder links to.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for ControlCenter. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class ControlCenterTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ControlCenterManager manager;

        public ControlCenterTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ControlCenterManager();
        }

        /// <summary>
        /// The result is unsaved and needs at least one user row and one set-of-books row, since
        /// each lookup indexes element 0 directly.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter CreateNewControlCenter()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter();
                        //@@INSERT_CONTROL_CENTER
                    TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager man1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
// UpdatedUser and CreatedUser come from two separate managers and two separate GetAll(1) calls,
// each taking element 0.
obj.UpdatedUser = man1.GetAll(1)[0];  
                    TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager man2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
obj.CreatedUser = man2.GetAll(1)[0];  
// CreatedDate and UpdatedDate read the clock one after the other, so UpdatedDate is the same or a
// tick or so later.
obj.CreatedDate = DateTime.Now;  
obj.UpdatedDate = DateTime.Now;  
                    TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.SetOfBookManager man3 = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.SetOfBookManager();
obj.SOBSetOfBook = man3.GetAll(1)[0];  
            return obj;
        }

        /// <summary>
        /// Stops the test with the shared message if GetAll(1) returns no control centers;
        /// otherwise returns element 0.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter GetFirstControlCenter()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the ControlCenter.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter obj = this.CreateNewControlCenter();
                // Passes on any non-null id; the inserted row is not removed afterwards.
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the ControlCenter.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter obj = this.CreateNewControlCenter();
                manager.Save(obj);
                // The lookup uses the key that Save set on obj, and the match is decided by
                // ControlCenter's own Equals.
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the ControlCenter.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter obj = this.GetFirstControlCenter();
                // The new timestamp only survives the round trip if the store keeps full DateTime
                // precision, because the assertion below compares exactly.
                obj.UpdatedDate = DateTime.Now;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj.UpdatedDate , newObj.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the ControlCenter.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.ControlCenter obj = this.GetFirstControlCenter();
                // Removes the first stored control center, which affects later runs here and the
                // ControlCenter reference that CostCenterGroupTests attaches.
                manager.Delete(obj);
                obj = manager.LoadById(obj.Id);
                // Passes only when the deleted key loads as null instead of throwing.
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
