/*
 * Runs NUnit create, read, update and delete checks for TaxAssignment through a shared
 * TaxAssignmentManager. CreateNewTaxAssignment sets a hand-picked LegalEntityID, zero tax group
 * codes and filler comments. It links the first stored User as both creator and updater, and the
 * first stored TaxCategory. Update stamps the first stored row with the current time and checks
 * the reload, and Delete removes that first row. Any exception in a test becomes Assert.Fail with
 * the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    [TestFixture]
    public class TaxAssignmentTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected TaxAssignmentManager manager;

        public TaxAssignmentTests()
		{
			manager = new TaxAssignmentManager();
		}

        protected TaxAssignment CreateNewTaxAssignment()
		{
            TaxAssignment entity = new TaxAssignment();            
            // LegalEntityID is a fixed number, not looked up, unlike the User and TaxCategory
            // links below.
            entity.LegalEntityID = 62;
            entity.ItemTaxGroupCode = ((int)(0));
            entity.BPTaxGroupCode = ((System.Nullable<int>)(0));
            entity.Comments = "Test Test Test Test Test Test Test Test Test Test Test Test";
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager CreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            // Two separate UserManager instances each take GetAll(1)[0], so creator and updater
            // come from the same lookup; an empty User table throws here.
            entity.CreatedUser = CreatedUser.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            entity.UpdatedUser = UpdatedUser.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;            
            TaxCategoryManager TaxCategory = new TaxCategoryManager();
            entity.TaxCategory = TaxCategory.GetAll(1)[0];
            return entity;
		}

        protected TaxAssignment GetFirstTaxAssignment()
		{
			IList<TaxAssignment> list = manager.GetAll(1);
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
                                TaxAssignment obj = CreateNewTaxAssignment();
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
                TaxAssignment obj = CreateNewTaxAssignment();
				manager.Save(obj);
				// Reloads by obj.Id, so it finds the saved row only if Save leaves the key on obj.
				TaxAssignment t = manager.GetById(obj.Id);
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
                TaxAssignment obj = GetFirstTaxAssignment();
				obj.UpdatedDate = DateTime.Now;
				manager.Update(obj);
				TaxAssignment t = manager.GetById(obj.Id);
				// Passes only if the reloaded UpdatedDate equals the value set in memory above.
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
                TaxAssignment obj = GetFirstTaxAssignment();
                manager.Delete(obj);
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
