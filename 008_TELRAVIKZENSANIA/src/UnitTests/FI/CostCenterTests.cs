/*
 * Runs NUnit create, read, update and delete checks for CostCenter through one CostCenterManager
 * held for the whole fixture. Create and Read save a fresh entity from CreateNewCostCenter, while
 * Update and Delete act on the first stored row from GetFirstCostCenter. Every test catches any
 * exception and reports it through Assert.Fail with the full exception text, so assertion failures
 * inside the try are reported the same way.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    [TestFixture]
    public class CostCenterTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected CostCenterManager manager;

        public CostCenterTests()
		{
			manager = new CostCenterManager();
		}

        protected CostCenter CreateNewCostCenter()
		{
			CostCenter entity = new CostCenter();            
            entity.CostCenterCode = "Test Test ";
            entity.CostCenterName = "Test Test Test Te";
            entity.CostCenterDesc = "Test Test ";
            entity.CostCenterType = "Tes";
            entity.EffectDate = DateTime.Now;
            entity.ExpireDate = DateTime.Now;
            entity.Status = ((int)(0));
            ControlCenterManager ControlCenter = new ControlCenterManager();
            // Related rows are taken with GetAll(1)[0] and no empty check, so an empty
            // ControlCenter, LegalEntity or CostCenter table makes the indexing throw and the
            // calling test fail.
            entity.ControlCenter = ControlCenter.GetAll(1)[0];
            LegalEntityManager LegalEntity = new LegalEntityManager();
            entity.LegalEntity = LegalEntity.GetAll(1)[0];
            CostCenterManager ProfitCenterCostCenter = new CostCenterManager();
            // The profit-center link points at a CostCenter, the first one already stored in this
            // same table.
            entity.ProfitCenterCostCenter = ProfitCenterCostCenter.GetAll(1)[0];
            return entity;
		}

        protected CostCenter GetFirstCostCenter()
		{
			IList<CostCenter> list = manager.GetAll(1);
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
				CostCenter obj = CreateNewCostCenter();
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
				CostCenter obj = CreateNewCostCenter();
				manager.Save(obj);
				// Reloads by obj.Id, so the saved row is found only if Save leaves the new key on
				// obj.
				CostCenter t = manager.LoadById(obj.Id);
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
				CostCenter obj = GetFirstCostCenter();
				obj.Status = ((int)(0));
				manager.Update(obj);
				CostCenter t = manager.LoadById(obj.Id);
				Assert.AreEqual(obj.Status, t.Status);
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
				CostCenter obj = GetFirstCostCenter();
				manager.Delete(obj);
				obj = manager.LoadById(obj.Id);
				Assert.IsNull(obj);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}
    }
}
