/*
 * Runs NUnit create, read, update and delete checks for EmployeeAddress through a shared
 * EmployeeAddressManager, reading rows back with LoadById. CreateNewEmployeeAddress fills filler
 * address text, a hand-set EntityID and a zero Status, and links the first stored Employee. Update
 * and Delete act on the first stored address, and every test reports any exception through
 * Assert.Fail.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.HR
{
    [TestFixture]
    public class EmployeeAddressTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected EmployeeAddressManager manager;

        public EmployeeAddressTests()
		{
			manager = new EmployeeAddressManager();
		}

        protected EmployeeAddress CreateNewEmployeeAddress()
		{
			EmployeeAddress entity = new EmployeeAddress();            
            // EntityID is a fixed number, set apart from the Employee link below.
            entity.EntityID = 20;
            entity.AddressCode = "Test Test Test";
            entity.AddressName = "Test Test Test Test ";
            entity.CountryCode = "Te";
            entity.RegionCode = "Test Test Tes";
            entity.CityCode = "T";
            entity.Recipient = "Test Test Test Test Test Test Test";
            entity.AddressLine1 = "Test Test Test Test Test Test T";
            entity.AddressLine2 = "Test Test Test";
            entity.PortCode = "Test Te";
            entity.ZipCode = "Test T";
            entity.Status = ((int)(0));            
            EmployeeManager Employee = new EmployeeManager();
            // This is the only related lookup here; an empty Employee table makes [0] throw and
            // the calling test fail.
            entity.Employee = Employee.GetAll(1)[0];
            return entity;
		}

        protected EmployeeAddress GetFirstEmployeeAddress()
		{
			IList<EmployeeAddress> list = manager.GetAll(1);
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
				EmployeeAddress obj = CreateNewEmployeeAddress();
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
				EmployeeAddress obj = CreateNewEmployeeAddress();
				manager.Save(obj);
				EmployeeAddress t = manager.LoadById(obj.Id);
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
				EmployeeAddress obj = GetFirstEmployeeAddress();
				// Status is set to 0 and checked after reload, so the test passes whenever the
				// stored row holds 0 after Update.
				obj.Status = ((int)(0));
				manager.Update(obj);
				EmployeeAddress t = manager.LoadById(obj.Id);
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
				EmployeeAddress obj = GetFirstEmployeeAddress();
				manager.Delete(obj);
				obj = manager.LoadById(obj.Id);
				// Passes only if LoadById returns null once the row is deleted.
				Assert.IsNull(obj);
			}
			catch (Exception ue)
			{
				Assert.Fail(ue.ToString());
			}
		}
    }
}
