/*
 * Database round-trip tests for Color through ColorManager. CreateNewColor builds an unsaved color
 * with fixed text fields, a series code of 0, and the first user row as both creator and updater.
 * Create and Read save such a new color; Update and Delete act on the first stored color from
 * GetFirstColor. Each test turns any caught exception, failed assertions included, into an
 * Assert.Fail carrying the full text. All tests use one shared database, so inserted rows remain
 * and Delete removes the row that the others fetch first.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	[TestFixture]
	public class ColorTests : TELRAVIK.Framework.DataAccess.UNuitTestBase	
	{
		/// <summary>
		/// Created once in the constructor and used by every test here.
		/// </summary>
		protected TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager manager;

		public ColorTests()
		{
			manager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager();
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color CreateNewColor()
		{
			TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color color = new TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color();
			color.ColorCode = "Test ";
			color.ColorName = "Test Test Tes";
			color.ColorDesc = "Test Test Test Test Test Test Test Te";
			// ColorSeriesCode is a short property, hence the cast.
			color.ColorSeriesCode = (short)0;
			// GetAll(1)[0] is indexed without a check, so the user table must hold a row; both
			// user fields end up as that same first user.
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			color.UpdatedUser = ManagerUpdatedUser.GetAll(1)[0];
			TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager ManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
			color.CreatedUser = ManagerCreatedUser.GetAll(1)[0];
			// Separate DateTime.Now reads, so CreatedDate and UpdatedDate can differ by a few
			// ticks.
			color.CreatedDate = System.DateTime.Now;
			color.UpdatedDate = System.DateTime.Now;
			color.Version = null;
			return color;
		}

		protected TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color GetFirstColor()
		{
			IList<TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color> collection = manager.GetAll(1);

			// Assert.Fail throws, so on an empty table the index below is never reached.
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color color = CreateNewColor();
				object savedObject = manager.Save(color);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color color = CreateNewColor();
				manager.Save(color);
				// Uses the Id left on the object by Save; AreEqual depends on the business
				// object's Equals.
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color loaded = manager.GetById(color.Id);
				Assert.AreEqual(color, loaded);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color color = GetFirstColor();
				color.UpdatedDate = System.DateTime.Now;
				manager.Update(color);
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color loaded = manager.GetById(color.Id);
				// Exact DateTime equality, to the tick.
				Assert.AreEqual(color.UpdatedDate, loaded.UpdatedDate);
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
				TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects.Color color = GetFirstColor();
				manager.Delete(color);
				// A null from GetById confirms the color was removed.
				color = manager.GetById(color.Id);
				Assert.IsNull(color);
			}
			catch(Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
