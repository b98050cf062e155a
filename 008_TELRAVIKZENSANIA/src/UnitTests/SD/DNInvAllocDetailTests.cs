/*
 * Runs CRUD checks for DNInvAllocDetail through the DNInvAllocDetailManager created in the
 * constructor. CreateNewDNInvAllocDetail links a new allocation to the first Item, DN, DNDetail
 * and user returned by their managers. GetFirstDNInvAllocDetail gives Update and Delete the first
 * stored allocation.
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
    public class DNInvAllocDetailTests : UNuitTestBase
    {
        /// <summary>
        /// Created once in the constructor and shared by every test.
        /// </summary>
        protected DNInvAllocDetailManager manager;

        public DNInvAllocDetailTests()
        {
            manager = new DNInvAllocDetailManager();
        }

        /// <summary>
        /// Allocation quantities, storage area and lot are fixed values. The five references each
        /// come from GetAll(1)[0], so the User, Item, DN and DNDetail tables must have rows;
        /// otherwise the indexer throws inside the test's try.
        /// </summary>
        protected DNInvAllocDetail CreateNewDNInvAllocDetail()
        {
            DNInvAllocDetail entity = new DNInvAllocDetail();
            entity.InvSummaryID = 77;
            entity.QtyAlloc = 89;
            entity.QtyPicked = 46;
            entity.BaseQtyAlloc = 15;
            entity.StorageAreaID = 38;
            entity.LocationCode = "Test Test Test Test ";
            entity.LotNo = "Test Test Test Test Test ";
            UserManager tempCreatedUser_UserManager = new UserManager();
            entity.CreatedUser = tempCreatedUser_UserManager.GetAll(1)[0];
            UserManager tempUpdatedUser_UserManager = new UserManager();
            entity.UpdatedUser = tempUpdatedUser_UserManager.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;
            ItemManager tempItem_ItemManager = new ItemManager();
            entity.Item = tempItem_ItemManager.GetAll(1)[0];
            DNManager tempDN_DNManager = new DNManager();
            entity.DN = tempDN_DNManager.GetAll(1)[0];
            // DN and DNDetail are looked up separately, so nothing here makes the chosen detail
            // line belong to the chosen DN.
            DNDetailManager tempDNDetail_DNDetailManager = new DNDetailManager();
            entity.DNDetail = tempDNDetail_DNDetailManager.GetAll(1)[0];

            return entity;
        }

        /// <summary>
        /// An empty result ends the test through Assert.Fail, whose thrown exception the test's
        /// catch reports again; otherwise the first element is returned.
        /// </summary>
        protected DNInvAllocDetail GetFirstDNInvAllocDetail()
        {
            IList<DNInvAllocDetail> list = manager.GetAll(1);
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
                DNInvAllocDetail entity = CreateNewDNInvAllocDetail();
                // Passes whenever Save returns a non-null value.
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
                DNInvAllocDetail entity = CreateNewDNInvAllocDetail();
                manager.Save(entity);
                // Reading back by entity.Id assumes Save stored the new Id on this object.
                DNInvAllocDetail entityFromDB = manager.GetById(entity.Id);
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
                DNInvAllocDetail entity = GetFirstDNInvAllocDetail();
                // Sets and then compares only UpdatedDate across the Update and GetById calls.
                entity.UpdatedDate = System.DateTime.Now;
                manager.Update(entity);
                DNInvAllocDetail entityFromDB = manager.GetById(entity.Id);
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
                DNInvAllocDetail entity = GetFirstDNInvAllocDetail();
                // Removes the first stored allocation; GetById must then return null.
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
