/*
 * Runs NUnit create, read, update and delete checks for TaxCategory through a shared
 * TaxCategoryManager. CreateNewTaxCategory sets filler code, name and description and a rate of
 * 84. It links the first stored User as creator and updater, and the first stored BA Entity as
 * BGEntity. Update and Delete use the first stored category, and any exception inside a test is
 * caught and reported through Assert.Fail.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    [TestFixture]
    public class TaxCategoryTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected TaxCategoryManager manager;

        public TaxCategoryTests()
		{
			manager = new TaxCategoryManager();
		}

        protected TaxCategory CreateNewTaxCategory()
		{
            TaxCategory entity = new TaxCategory();            
            entity.TaxCategoryCode = "Te";
            entity.TaxCategoryName = "Test T";
            entity.TaxCategoryDesc = "Test Test Te";
            // TaxRate is a decimal, so the constant is cast from the integer 84.
            entity.TaxRate = ((decimal)(84));
            entity.IsIncludedInPrice = "T";
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager CreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            entity.CreatedUser = CreatedUser.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            entity.UpdatedUser = UpdatedUser.GetAll(1)[0];
            entity.CreatedDate = DateTime.Now;
            entity.UpdatedDate = DateTime.Now;
            entity.Version = null;            
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager BGEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            // BGEntity comes from the BA EntityManager; an empty entity table makes this index
            // throw and fails the calling test.
            entity.BGEntity = BGEntity.GetAll(1)[0];
            return entity;
		}

        protected TaxCategory GetFirstTaxCategory()
		{
			IList<TaxCategory> list = manager.GetAll(1);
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
                TaxCategory obj = CreateNewTaxCategory();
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
                TaxCategory obj = CreateNewTaxCategory();
				manager.Save(obj);
				TaxCategory t = manager.GetById(obj.Id);
				// AreEqual on two objects uses the entity's own Equals, so whether the saved and
				// reloaded TaxCategory match depends on how that type defines equality.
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
                TaxCategory obj = GetFirstTaxCategory();
				obj.UpdatedDate = DateTime.Now;
				manager.Update(obj);
				TaxCategory t = manager.GetById(obj.Id);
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
                TaxCategory obj = GetFirstTaxCategory();
                manager.Delete(obj);
				obj = manager.GetById(obj.Id);
				// After Delete, GetById on the same Id must return null.
				Assert.IsNull(obj);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}
    }
}
