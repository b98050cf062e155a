/*
 * Tests saving, reading, updating and deleting CalcType rows through a single CalcTypeManager held
 * by the fixture. New rows come from CreateNewCalcType, which borrows its users and BGEntity from
 * existing data. Update and Delete use the first stored CalcType returned by GetFirstCalcType.
 */
using System;
using System.Collections;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.SD
{
    [TestFixture]
    public class CalcTypeTests : UNuitTestBase
    {
        /// <summary>
        /// Built once in the constructor.
        /// </summary>
        protected CalcTypeManager manager;

        public CalcTypeTests()
        {
            manager = new CalcTypeManager();
        }

        /// <summary>
        /// Builds an unsaved CalcType with fixed field values. CreatedUser, UpdatedUser and
        /// BGEntity are each the first element of a GetAll(1) call, so an empty User or Entity
        /// table throws at [0] and fails the calling test through its catch.
        /// </summary>
        protected CalcType CreateNewCalcType()
        {
            CalcType entity = new CalcType();
            entity.CalcTypeCode = "Test Test Test";
            entity.CalcTypeName = "Test Test Test T";
            entity.CalcTypeDesc = "Test Test Test Test Test Test Test Te";
            entity.ValueType = 0;
            entity.ValueSource = 0;
            entity.IsNegative = "T";
            entity.IsSystem = "T";
            UserManager tempCreatedUser_UserManager = new UserManager();
            entity.CreatedUser = tempCreatedUser_UserManager.GetAll(1)[0];
            UserManager tempUpdatedUser_UserManager = new UserManager();
            entity.UpdatedUser = tempUpdatedUser_UserManager.GetAll(1)[0];
            entity.Status = 0;
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;
            EntityManager tempBGEntity_EntityManager = new EntityManager();
            entity.BGEntity = tempBGEntity_EntityManager.GetAll(1)[0];

            return entity;
        }

        /// <summary>
        /// Stops the test with Assert.Fail when no CalcType exists; the thrown assertion is caught
        /// by the test's own catch and reported once more.
        /// </summary>
        protected CalcType GetFirstCalcType()
        {
            IList<CalcType> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                CalcType entity = CreateNewCalcType();
                // Create checks only that Save returns a non-null id.
                object id = manager.Save(entity);
                Assert.IsNotNull(id);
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
                CalcType entity = CreateNewCalcType();
                manager.Save(entity);
                // Depends on Save having set entity.Id on this object before the lookup.
                CalcType entityFromDB = manager.GetById(entity.Id);
                Assert.AreEqual(entity, entityFromDB);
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
                CalcType entity = GetFirstCalcType();
                // Only UpdatedDate changes; the assertion compares it with the value read back
                // after Update.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                CalcType entityFromDB = manager.GetById(entity.Id);
                Assert.AreEqual(entity.UpdatedDate, entityFromDB.UpdatedDate);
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
                CalcType entity = GetFirstCalcType();
                // Deletes the first stored CalcType, so the first row seen by later tests changes;
                // GetById must then yield null.
                manager.Delete(entity);
                entity = manager.GetById(entity.Id);
                Assert.IsNull(entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
