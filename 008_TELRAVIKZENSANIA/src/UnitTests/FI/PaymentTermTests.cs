/*
 * Runs NUnit create, read, update and delete checks for PaymentTerm through a shared
 * PaymentTermManager. CreateNewPaymentTerm needs no related rows: it sets only the code, the name
 * and a null Version. Update renames the first stored term and checks the reload. Delete removes
 * that same first row, so a later Update or Delete sees the next row or fails once the table is
 * empty. Each test converts any exception into Assert.Fail.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.FI
{
    [TestFixture]
    public class PaymentTermTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {

        protected PaymentTermManager manager;

        public PaymentTermTests()
		{
			manager = new PaymentTermManager();
		}

        protected PaymentTerm CreateNewPaymentTerm()
		{
            PaymentTerm entity = new PaymentTerm();            
            entity.PaymentTermCode = "Test Test";
            entity.PaymentTermName = "Test Test Tes";
            entity.Version = null;
            return entity;
		}

        protected PaymentTerm GetFirstPaymentTerm()
		{
			IList<PaymentTerm> list = manager.GetAll(1);
			if (list.Count == 0)
			{
				// Assert.Fail throws, so list[0] is never reached on an empty table.
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return list[0];
		}

        [Test]
		public void Create()
		{
			try
			{
                PaymentTerm obj = CreateNewPaymentTerm();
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
                PaymentTerm obj = CreateNewPaymentTerm();
				manager.Save(obj);
				PaymentTerm t = manager.GetById(obj.Id);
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
                PaymentTerm obj = GetFirstPaymentTerm();
                // Sets a fixed name, and the reload must return that exact string for the test to
                // pass.
                obj.PaymentTermName = "Test Test Test ";
				manager.Update(obj);
				PaymentTerm t = manager.GetById(obj.Id);
                Assert.AreEqual(obj.PaymentTermName, t.PaymentTermName);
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
                PaymentTerm obj = GetFirstPaymentTerm();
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
