/*
 * Exercises StdItemColorManager with the four basic operations on StdItemColor, sharing one
 * manager across the tests. The factory fills only StdItemID, ColorCode and Version, so it makes
 * no UserManager call, and Create and Read need no user row. Update rewrites ColorCode on the
 * first stored row and checks that the read-back value matches.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using System.Collections;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IS
{
	/// <summary>
	/// Summary description for StdItemColorManagerTests
	/// </summary>
	[TestFixture]
	public class StdItemColorTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StdItemColorManager manager;
		public StdItemColorTests() : base()
		{
			manager = new StdItemColorManager();
		}
		protected StdItemColor CreateNewStdItemColor()
		{
			StdItemColor obj = new StdItemColor();
			obj.StdItemID		= 62;
			obj.ColorCode		= "T";
			obj.Version		= null;
			return obj;
		}

		/// <summary>
		/// Fails the test instead of returning when GetAll(1) yields no rows.
		/// </summary>
		protected StdItemColor GetFirstStdItemColor()
		{
			IList<StdItemColor> objects = manager.GetAll(1);
			
			if(objects.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return objects[0];
		}

		#region Test methods
		[Test]
		public void Create()
		{
			try
			{
				StdItemColor obj = CreateNewStdItemColor();
			
			    object id = manager.Save(obj);
			
				Assert.IsNotNull(id);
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
				StdItemColor obj1 = CreateNewStdItemColor();
			
			    manager.Save(obj1);
			
				// The factory does not set obj1.Id, so the lookup depends on the value it has
				// after Save.
				StdItemColor obj2 = manager.GetById(obj1.Id);
			
				Assert.AreEqual(obj1, obj2); // Technically, they're not "Equal", but we want to know if all the internal values are equal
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
				StdItemColor obj1 = GetFirstStdItemColor();
				obj1.ColorCode		= "Test Test Tes";
				
				manager.Update(obj1);
				
				StdItemColor obj2 = manager.GetById(obj1.Id);
			
				Assert.AreEqual(obj1.ColorCode, obj2.ColorCode);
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
				StdItemColor obj = GetFirstStdItemColor();
				
				// This removes the first stored color row, which affects any test that runs later
				// and expects a row.
				manager.Delete(obj);
				
				obj = manager.GetById(obj.Id);
				
				Assert.IsNull(obj);
			}
			catch(Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
		#endregion
	}
}
