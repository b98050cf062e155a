/*
 * Tests create, read, update and delete of KPI records with one KPIManager owned by the fixture.
 * CreateNewKPI queries no other table: it sets only literal codes, a fixed StdTaskID of 10, zero
 * type and value options, and a formula string. Update and Delete work on the first row that
 * GetFirstKPI returns.
 */
using System;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for KPI
	/// </summary>
	[TestFixture]
	public class KPITests : UNuitTestBase
	{
		protected KPIManager manager;

		public KPITests()
		{
				manager = new KPIManager();
		}

		protected KPI CreateNewKPI()
		{
			KPI OKPI = new KPI();
			OKPI.KPICode = "Test";
			OKPI.KPIName = "Test Test T";
			OKPI.StdTaskID = 10; 
			OKPI.KPIType = 0; 
			OKPI.KPIValueOption = 0; 
			OKPI.Formula = "Test Test ";
			OKPI.Version = null;
			return OKPI;
		}

		protected KPI GetFirstKPI()
		{
			System.Collections.Generic.IList<KPI> AKPIs = manager.GetAll(1);
			if(AKPIs.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return AKPIs[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				KPI OKPI = CreateNewKPI();
				object ID = manager.Save(OKPI);
				Assert.IsNotNull(ID);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				KPI OKPI = CreateNewKPI();
				manager.Save(OKPI);

				KPI OKPIRead = manager.GetById(OKPI.Id);
				// Equality of the saved and reloaded KPI depends on KPI's Equals, unless GetById
				// returns the same instance.
				Assert.AreEqual(OKPI, OKPIRead);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		[Test]
		public void Update()
		{
			try
			{
				KPI OKPI = GetFirstKPI();
				// Update writes the literal formula that CreateNewKPI also uses and checks that
				// the reloaded row returns the same string.
				OKPI.Formula = "Test Test ";
				manager.Update(OKPI);

				KPI OKPIUpdated = manager.GetById(OKPI.Id);
				Assert.AreEqual(OKPI.Formula, OKPIUpdated.Formula);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}


		[Test]
		public void Delete()
		{
			try
			{
				KPI OKPI = GetFirstKPI();
				manager.Delete(OKPI);

				OKPI = manager.GetById(OKPI.Id);
				Assert.IsNull(OKPI);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

	}
}
