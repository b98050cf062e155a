/*
 * Exercises DNAddressManager with one create, read, update and delete test each, all sharing the
 * manager built in the constructor. CreateNewDNAddress makes an unsaved address tied to the first
 * DN and the first users that other managers list. GetFirstDNAddress supplies the existing row
 * that Update and Delete change.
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
    public class DNAddressTests : UNuitTestBase
    {
        protected DNAddressManager manager;

        public DNAddressTests()
        {
            manager = new DNAddressManager();
        }

        /// <summary>
        /// Address fields get fixed strings. The users and the DN come from separate managers via
        /// GetAll(1)[0], so the DN and User tables must each hold a row; otherwise the indexer
        /// throws and the test's catch fails it.
        /// </summary>
        protected DNAddress CreateNewDNAddress()
        {
            DNAddress entity = new DNAddress();
            entity.AddressName = "Test T";
            entity.OriginalAddressID = 38;
            entity.AddressRoleType = 0;
            entity.CountryCode = "T";
            entity.RegionCode = "Test Test T";
            entity.CityCode = "Test Test Te";
            entity.Recipient = "Test Test Test Test";
            entity.AddressLine1 = "Test Test Test";
            entity.AddressLine2 = "Test Test ";
            entity.PortCode = "Test Test Test T";
            entity.ZipCode = "Test Test Test Test ";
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
        /// Fails the running test when no DNAddress exists; because Assert.Fail throws, the return
        /// is reached only with a non-empty list.
        /// </summary>
        protected DNAddress GetFirstDNAddress()
        {
            IList<DNAddress> list = manager.GetAll(1);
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
                DNAddress entity = CreateNewDNAddress();
                // Any non-null value from Save counts as a pass.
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
                DNAddress entity = CreateNewDNAddress();
                manager.Save(entity);
                // The lookup uses entity.Id, so it relies on Save filling in Id on the passed
                // object.
                DNAddress entityFromDB = manager.GetById(entity.Id);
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
                DNAddress entity = GetFirstDNAddress();
                // UpdatedDate is the only field changed and the only one compared after the round
                // trip.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                DNAddress entityFromDB = manager.GetById(entity.Id);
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
                DNAddress entity = GetFirstDNAddress();
                manager.Delete(entity);
                // Passes only if GetById gives null for the deleted id. The row removed is the
                // first one listed, so each successful run removes one more stored address.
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
