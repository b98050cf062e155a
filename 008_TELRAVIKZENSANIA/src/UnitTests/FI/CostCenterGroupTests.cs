/*
 * Runs create, read, update and delete tests for CostCenterGroup records through one
 * CostCenterGroupManager, with LoadById lookups. CreateNewCostCenterGroup presets Id to 52, fills
 * code, name and description strings, and attaches the first control center from
 * ControlCenterManager. Update and Delete act on the first stored group from
 * GetFirstCostCenterGroup. CostCenterGroupDetailTests links new details to this manager's first
 * row, so deleting it here changes that link.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    /// <summary>
    /// Test Data Access Layer class for CostCenterGroup. 
    /// Extend additional test methods here. 
    /// Do not modify the base class.
    /// </summary>
    [TestFixture]
    public class CostCenterGroupTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        protected TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.CostCenterGroupManager manager;

        public CostCenterGroupTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.CostCenterGroupManager();
        }

        /// <summary>
        /// Returns an unsaved group; at least one control center row must exist, because the lookup
        /// indexes element 0 directly.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup CreateNewCostCenterGroup()
        {
            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup obj = new TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup();
                        //@@INSERT_COST_CENTER_GROUP
obj.Id = 52;  
obj.CostCenterGroupCode = "Test Test ";  
obj.CostCenterGroupName = "Test Test Test Test Test Test ";  
obj.CostCenterGroupType = 0;  
obj.CostCenterGroupDesc = "Test Test ";  
obj.Status = 0;  
                // This ControlCenterManager lookup reads the same first row that
                // ControlCenterTests updates and deletes.
                TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ControlCenterManager man1 = new TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects.ControlCenterManager();
obj.ControlCenter = man1.GetAll(1)[0];  
            return obj;
        }

        /// <summary>
        /// Gives back the first listed group, or stops the test with the shared message when there
        /// is none.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup GetFirstCostCenterGroup()
        {
            IList<TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup obj = list[0];
            return obj;
        }

        /// <summary>
        /// Tests the Insert method of the CostCenterGroup.
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup obj = this.CreateNewCostCenterGroup();
                // Passes when Save returns a non-null id without throwing.
                object id = manager.Save(obj);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Select method of the CostCenterGroup.
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup obj = this.CreateNewCostCenterGroup();
                manager.Save(obj);
                // Looks up by obj.Id after Save, and the comparison relies on CostCenterGroup's
                // own Equals.
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj, newObj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Update method of the CostCenterGroup.
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup obj = this.GetFirstCostCenterGroup();
                // Writes 0 and compares it with the reloaded Status, so the check passes whenever
                // both read 0, whatever the row held before.
                obj.Status = 0;
                manager.Update(obj);
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup newObj = manager.LoadById(obj.Id);
                Assert.AreEqual(obj.Status , newObj.Status);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        /// Tests the Delete method of the CostCenterGroup.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects.CostCenterGroup obj = this.GetFirstCostCenterGroup();
                // Removes the first stored group; afterwards GetFirstCostCenterGroup and
                // CreateNewCostCenterGroupDetail in CostCenterGroupDetailTests see a different
                // first row or an empty table.
                manager.Delete(obj);
                obj = manager.LoadById(obj.Id);
                // Passes only when LoadById returns null for the removed key.
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
