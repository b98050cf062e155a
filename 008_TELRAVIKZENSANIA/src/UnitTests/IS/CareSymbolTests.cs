/*
 * Database round-trip tests for CareSymbol through CareSymbolManager. CreateNewCareSymbol sets
 * only string fields and Version, with no links to other tables, so Create and Read depend on no
 * other rows. Update changes SymbolDesc on the first stored symbol and checks the reloaded value,
 * and Delete removes that first symbol. Every test reports any caught exception, including a
 * failed assertion, through Assert.Fail.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	[TestFixture]
	public class CareSymbolTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// One manager, made in the constructor, for every test in the fixture.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.CareSymbolManager manager;

		public CareSymbolTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.CareSymbolManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol CreateNewCareSymbol()
		{
			// An object initializer sets the fields; Version is left null on the new, unsaved
			// symbol.
			return new TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol{SymbolCode="Test Test", SymbolName="Test Test Test Test Test Test", SumbolUrl="Test Test Test Test Test Test Test Test ", SymbolDesc="Test Test Test Test Test Test Test Test Test Test Test T", Version=null};
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol GetFirstCareSymbol()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol> collection = manager.GetAll(1);

			// Assert.Fail throws, so on an empty table the return is not reached.
			if(collection.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}
			return collection[0];
		}

		[Test()]
		public void Create()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol caresymbol = CreateNewCareSymbol();
				object savedObject = manager.Save(caresymbol);
				Assert.IsNotNull(savedObject);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Read()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol caresymbol = CreateNewCareSymbol();
				manager.Save(caresymbol);
				// Uses the Id that Save left on the object; AreEqual relies on the business
				// object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol loaded = manager.GetById(caresymbol.Id);
				Assert.AreEqual(caresymbol, loaded);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Update()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol caresymbol = GetFirstCareSymbol();
				// SymbolDesc is the field this test changes and then compares after reloading.
				caresymbol.SymbolDesc = "Test Test Test Test Test Test Test Test Test Test T";
				manager.Update(caresymbol);
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol loaded = manager.GetById(caresymbol.Id);
				Assert.AreEqual(caresymbol.SymbolDesc, loaded.SymbolDesc);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test()]
		public void Delete()
		{
			try
			{
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.CareSymbol caresymbol = GetFirstCareSymbol();
				manager.Delete(caresymbol);
				// GetById returning null shows the symbol is gone.
				caresymbol = manager.GetById(caresymbol.Id);
				Assert.IsNull(caresymbol);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
