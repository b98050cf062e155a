/*
 * Runs create, read, update and delete tests against EntityAddress rows through an
 * EntityAddressManager that all tests in the fixture share. A new address is built with references
 * to the first stored User and the first stored Entity, so Create and Read need both of those
 * tables to be non-empty as well as the address table. Update and Delete act on the first stored
 * address. Any exception is caught and reported through Assert.Fail with its text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class EntityAddressTests : UNuitTestBase
    {
        protected EntityAddressManager manager;
        public EntityAddressTests()
        {
            manager = new EntityAddressManager();
        }

        /// <summary>
        /// Calls GetAll(1)[0] three times through fresh managers: twice for a User and once for an
        /// Entity. If any of those lists is empty, indexing it throws before Save is reached.
        /// CreatedDate and UpdatedDate take the clock at build time.
        /// </summary>
        protected EntityAddress CreateNewEntityAddress()
        {
            return new EntityAddress
            {
                AddressCode = "Test Test",
                AddressName = "Test Test Test Test Tes",
                AddressRoleType = 0,
                CountryCode = "T",
                RegionCode = "Test Test Tes",
                CityCode = "Tes",
                Recipient = "Test Test Test Test Test Test Test Test ",
                AddressLine1 = "Test Test Test Test Test ",
                AddressLine2 = "Test Te",
                PortCode = "Test T",
                ZipCode = "T",
                IsPrimary = "T",
                Status = 4,
                CreatedUser = (new UserManager()).GetAll(1)[0],
                UpdatedUser = (new UserManager()).GetAll(1)[0],
                CreatedDate = DateTime.Now,
                UpdatedDate = DateTime.Now,
                Version = null,
                Entity = (new EntityManager()).GetAll(1)[0]
            };
        }

        /// <summary>
        /// Returns the first address. Assert.Fail stops the method first if the list is empty.
        /// </summary>
        protected EntityAddress GetFirstEntityAddress()
        {
            IList<EntityAddress> Objects = manager.GetAll(1);
            if (Objects.Count == 0)
            {
                 Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return Objects[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                EntityAddress obj = CreateNewEntityAddress();

                object objID = manager.Save(obj);
                Assert.IsNotNull(objID);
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
                EntityAddress obj = CreateNewEntityAddress();

                manager.Save(obj);

                EntityAddress objRead = manager.GetById(obj.Id);

                // Relies on EntityAddress equality to match the saved object with the one read
                // back by its Id.
                Assert.AreEqual(obj, objRead);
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
                EntityAddress obj = GetFirstEntityAddress();

                //Update The Fields
                obj.UpdatedDate = DateTime.Now;

                // Saves the new UpdatedDate. The assertion needs the stored value to come back
                // equal to the DateTime.Now set just above.
                manager.Update(obj);

                EntityAddress objRead = manager.GetById(obj.Id);

                Assert.AreEqual(obj.UpdatedDate, objRead.UpdatedDate);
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
                EntityAddress obj = GetFirstEntityAddress();
                // Removes the first address. The next line expects GetById on the same Id to give
                // null.
                manager.Delete(obj);
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
