/*
 * Runs create, read, update and delete checks on Warehouse records through a WarehouseManager
 * built in the constructor. CreateNewWarehouse fills a new warehouse with fixed codes, sizes and
 * climate figures, then takes its user and entity references from the first rows other managers
 * return. GetFirstWarehouse supplies an existing row for Update and Delete. Each test catches any
 * exception, failed assertions included, and reports it through Assert.Fail with its text. The
 * database needs at least one User, one Entity and one Warehouse row.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using NUnit.Framework;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// Class containing unit tests for all Warehouse aggregate.
    /// </summary>
    [TestFixture]
    public class WarehouseTests:UNuitTestBase
    {
        /// <summary>
        /// Created in the constructor and shared by all four tests and both helpers.
        /// </summary>
        protected WarehouseManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="WarehouseTests"/> class.
        /// </summary>
        public WarehouseTests()
        {
            manager = new WarehouseManager();
        }

        /// <summary>
        /// Create a new instance of a Warehouse with valid values.
        /// </summary>
        /// <returns>A new instance of a Warehouse.</returns>
        protected Warehouse CreateNewWarehouse()
        {
            Warehouse newWarehouse = new Warehouse();
            newWarehouse.WarehouseCode = "Test Tes";
            newWarehouse.WarehouseName = "Test Test Test Test Test Te";
            newWarehouse.WarehouseDesc = "Test Test Test Test Test Test Test Test Te";
            newWarehouse.LocationAdminType = 0;
            // AddressID is set as a plain number rather than a loaded object.
            newWarehouse.AddressID = 97;
            // Dimensions, volume, temperature and humidity are decimal literals, marked by the m
            // suffix.
            newWarehouse.Length = 31m;
            newWarehouse.Width = 83m;
            newWarehouse.Height = 44m;
            newWarehouse.UMCode1 = "T";
            newWarehouse.Volume = 19m;
            newWarehouse.UMCode2 = "T";
            newWarehouse.AvgTemperature = 25m;
            newWarehouse.AvgHumidity = 10m;
            newWarehouse.Status = 0;
            newWarehouse.LevelCode = "Test Test ";
            UserManager managerCreatedUserId = new UserManager();
            // Both user references are element [0] of GetAll(1) from separate UserManager
            // instances, and the index throws if the User table is empty.
            newWarehouse.CreatedUser = managerCreatedUserId.GetAll(1)[0];
            UserManager managerUpdatedUserId = new UserManager();
            newWarehouse.UpdatedUser = managerUpdatedUserId.GetAll(1)[0];
            newWarehouse.CreatedDate = DateTime.Now;
            newWarehouse.UpdatedDate = DateTime.Now;
            newWarehouse.Version = null;
            EntityManager managerBGEntityId = new EntityManager();
            // BGEntity and Entity each take element [0] of GetAll(1) from separate EntityManager
            // instances, so both need at least one Entity row.
            newWarehouse.BGEntity = managerBGEntityId.GetAll(1)[0];
            EntityManager managerEntityId = new EntityManager();
            newWarehouse.Entity = managerEntityId.GetAll(1)[0];
            return newWarehouse;
        }

        /// <summary>
        /// Attempt to load an existing Warehouse.
        /// If not fails the Assert.
        /// </summary>
        /// <returns>An existing instance of Warehouse.</returns>
        protected Warehouse GetFirstWarehouse()
        {
            IList<Warehouse> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so list[0] is only reached when a row came back.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        /// <summary>
        /// Unit tests for Warehouse.
        /// 模拟persist操作，用于创建新表记录行。
        /// </summary>
        [Test]
        public void Create()
        {
            try
            {
                Warehouse warehouse = CreateNewWarehouse();
                // Save is not followed by CommitChanges; the test checks only that Save returned a
                // non-null value.
                object obj = manager.Save(warehouse);
                Assert.IsNotNull(obj);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for Warehouse.
        /// 模拟读操作，读取指定的表记录。
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                Warehouse warehouse = CreateNewWarehouse();
                manager.Save(warehouse);
                Warehouse anotherWarehouse = manager.GetById(warehouse.Id);
                // Assert.AreEqual passes if GetById returns the same instance or one that
                // Warehouse's equality treats as equal.
                Assert.AreEqual(warehouse, anotherWarehouse);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for Warehouse.
        /// 模拟修改操作，修改指定的表记录。
        /// </summary>
        [Test]
        public void Update()
        {
            try
            {
                Warehouse warehouse = GetFirstWarehouse();
                // UpdatedDate is the changed field, and the assert compares it with the value
                // GetById returns after Update.
                warehouse.UpdatedDate = DateTime.Now;
                manager.Update(warehouse);                
                Warehouse anotherWarehouse = manager.GetById(warehouse.Id);
                Assert.AreEqual(warehouse.UpdatedDate, anotherWarehouse.UpdatedDate);
            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }

        /// <summary>
        /// Unit tests for Warehouse.
        /// 模拟删除操作，并使数据回滚，以保证数据的原子性，进而不影响其他测试。
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                Warehouse warehouse = GetFirstWarehouse();
                manager.Delete(warehouse);
                // The variable is reused for the lookup result, which must be null after Delete.
                warehouse = manager.GetById(warehouse.Id);
                Assert.IsNull(warehouse);

            }
            catch (Exception exp)
            {
                Assert.Fail(exp.ToString());
            }
        }
    }
}
