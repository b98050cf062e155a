/*
 * Checks DNContactManager's save, lookup, update and delete against stored data, using one manager
 * from the constructor for all tests. Created contacts take their DN and users from the first rows
 * those managers return. Update and Delete use the first stored contact.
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
    public class DNContactTests : UNuitTestBase
    {
        /// <summary>
        /// Shared by all tests and by GetFirstDNContact.
        /// </summary>
        protected DNContactManager manager;

        public DNContactTests()
        {
            manager = new DNContactManager();
        }

        /// <summary>
        /// Builds an unsaved contact with fixed values. None of the three GetAll(1)[0] lookups
        /// checks for an empty result, so a missing User or DN row throws and surfaces through the
        /// test's catch.
        /// </summary>
        protected DNContact CreateNewDNContact()
        {
            DNContact entity = new DNContact();
            entity.OriginalContactID = 52;
            entity.ContactName = "Test T";
            entity.ContactRoleType = 0;
            entity.EmployeeID = 53;
            entity.DeptID = 58;
            entity.Gender = 0;
            entity.OfficePhone = "Test Test ";
            entity.FaxNumber = "Test Tes";
            entity.Mobile = "Test Test Test Test Test Test";
            entity.EMail = "Test Test Test Test Test Test T";
            UserManager tempCreatedUser_UserManager = new UserManager();
            entity.CreatedUser = tempCreatedUser_UserManager.GetAll(1)[0];
            UserManager tempUpdatedUser_UserManager = new UserManager();
            entity.UpdatedUser = tempUpdatedUser_UserManager.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;
            DNManager tempDN_DNManager = new DNManager();
            entity.DN = tempDN_DNManager.GetAll(1)[0];

            return entity;
        }

        /// <summary>
        /// If GetAll(1) returns nothing, Assert.Fail throws out of the helper before indexing, and
        /// the catch in the calling test reports it again.
        /// </summary>
        protected DNContact GetFirstDNContact()
        {
            IList<DNContact> list = manager.GetAll(1);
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
                DNContact entity = CreateNewDNContact();
                // Create asserts only that Save's return is non-null.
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
                DNContact entity = CreateNewDNContact();
                manager.Save(entity);
                // GetById is called with entity.Id, so Save must have set Id on this object; the
                // assertion then relies on DNContact's equality.
                DNContact entityFromDB = manager.GetById(entity.Id);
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
                DNContact entity = GetFirstDNContact();
                // The round trip is checked through UpdatedDate alone.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                DNContact entityFromDB = manager.GetById(entity.Id);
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
                DNContact entity = GetFirstDNContact();
                // Removes the first stored contact. Every successful run deletes one more row, and
                // the test fails once the table is empty.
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
