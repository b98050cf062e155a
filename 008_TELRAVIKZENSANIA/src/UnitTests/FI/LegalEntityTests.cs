/*
 * Runs NUnit create, read, update and delete checks for LegalEntity through a LegalEntityManager
 * built in the constructor. CreateNewLegalEntity builds an entity with a hand-set Id, the first
 * stored User as both creator and updater, and the first stored SetOfBook. Update and Delete use
 * the first stored LegalEntity instead. Any exception in a test, assertion failures included, is
 * caught and passed to Assert.Fail as text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    [TestFixture]
    public class LegalEntityTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected LegalEntityManager manager;

        public LegalEntityTests()
		{
			manager = new LegalEntityManager();
		}

        protected LegalEntity CreateNewLegalEntity()
		{
			LegalEntity entity = new LegalEntity();            
            // Id is set before saving, so Read's GetById(obj.Id) looks up this same value rather
            // than one produced by Save.
            entity.Id = 25;
            entity.ControlCenterID = 88;
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager CreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            // Each related lookup indexes [0] without an empty check, so an empty User or
            // SetOfBook table throws here.
            entity.CreatedUser = CreatedUser.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            entity.UpdatedUser = UpdatedUser.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;            
            SetOfBookManager SetOfBook = new SetOfBookManager();
            entity.SetOfBook = SetOfBook.GetAll(1)[0];
            return entity;
		}

        protected LegalEntity GetFirstLegalEntity()
		{
			IList<LegalEntity> list = manager.GetAll(1);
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
				LegalEntity obj = CreateNewLegalEntity();
				object id = manager.Save(obj);
				Assert.IsNotNull(id);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				LegalEntity obj = CreateNewLegalEntity();
				manager.Save(obj);
				LegalEntity t = manager.GetById(obj.Id);
				Assert.AreEqual(obj, t);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

        [Test]
		public void Update()
		{
			try
			{
				LegalEntity obj = GetFirstLegalEntity();
				obj.UpdatedDate = DateTime.Now;
				manager.Update(obj);
				LegalEntity t = manager.GetById(obj.Id);
				// Compares the date set in memory with the reloaded one, so it passes only if
				// Update stored that value.
				Assert.AreEqual(obj.UpdatedDate, t.UpdatedDate);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}

        [Test]
		public void Delete()
		{
			try
			{
				LegalEntity obj = GetFirstLegalEntity();
                manager.Delete(obj);
				// After Delete, GetById for the same Id must return null for the test to pass.
				obj = manager.GetById(obj.Id);
				Assert.IsNull(obj);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}
    }
}
