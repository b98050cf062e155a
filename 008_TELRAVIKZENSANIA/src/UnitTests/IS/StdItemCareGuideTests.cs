/*
 * Tests StdItemCareGuideManager by saving, reading back, updating and deleting StdItemCareGuide
 * rows, all through the one manager created in the constructor. New objects come from
 * CreateNewStdItemCareGuide and point at StdItemID 18, with the first UserManager entry for both
 * audit users. Existing objects come from GetFirstStdItemCareGuide. Update and Delete need at
 * least one row already stored, and each test turns any exception into an Assert.Fail carrying the
 * exception text.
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
	/// Summary description for StdItemCareGuideManagerTests
	/// </summary>
	[TestFixture]
	public class StdItemCareGuideTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StdItemCareGuideManager manager;
		public StdItemCareGuideTests() : base()
		{
			manager = new StdItemCareGuideManager();
		}
		protected StdItemCareGuide CreateNewStdItemCareGuide()
		{
			StdItemCareGuide obj = new StdItemCareGuide();
			obj.StdItemID		= 18;
			obj.WashSymbolCode		= "Test Test";
			obj.BleachSymbolCode		= "Test";
			obj.DrySymbolCode		= "Test T";
			obj.IronSymbolCode		= "Test Test T";
			obj.DrycleanSymbolCode		= "Test Test Tes";
			UserManager CreatedUserManager = new UserManager();
			obj.CreatedUser = CreatedUserManager.GetAll(1)[0];
			UserManager UpdatedUserManager = new UserManager();
			obj.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
			obj.CreatedDate		= System.DateTime.Now;
			obj.UpdatedDate		= System.DateTime.Now;
			obj.Version		= null;
			return obj;
		}

		/// <summary>
		/// Returns the first row of GetAll(1); when there are none, Assert.Fail throws before
		/// objects[0] is read.
		/// </summary>
		protected StdItemCareGuide GetFirstStdItemCareGuide()
		{
			IList<StdItemCareGuide> objects = manager.GetAll(1);
			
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
				StdItemCareGuide obj = CreateNewStdItemCareGuide();
			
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
				StdItemCareGuide obj1 = CreateNewStdItemCareGuide();
			
			    manager.Save(obj1);
			
				// The factory never sets Id, so this lookup uses whatever value obj1.Id holds once
				// Save returns.
				StdItemCareGuide obj2 = manager.GetById(obj1.Id);
			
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
				StdItemCareGuide obj1 = GetFirstStdItemCareGuide();
				obj1.UpdatedDate	= System.DateTime.Now;
				
				manager.Update(obj1);
				
				StdItemCareGuide obj2 = manager.GetById(obj1.Id);
			
				// Only UpdatedDate changes in this test, so it is the one field compared after the
				// read back.
				Assert.AreEqual(obj1.UpdatedDate, obj2.UpdatedDate);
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
				StdItemCareGuide obj = GetFirstStdItemCareGuide();
				
				manager.Delete(obj);
				
				// For the test to pass, GetById has to return null rather than throw once the row
				// is gone.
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
