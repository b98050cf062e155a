using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsAttrSetting. 
	/// </summary>
	[TestFixture]
	public class AttrSettingTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected AttrSettingManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public AttrSettingTests()
		{
			// A single manager is shared by every test in this fixture.
			manager = new AttrSettingManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsAttrSetting object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsAttrSetting object.</returns>
		protected AttrSetting CreateNewAttrSetting()
		{
			// Create working copy.
			AttrSetting testAttrSetting = new AttrSetting();
	
					
				
			// No related object is set, so creating an AttrSetting does not read other tables.
			testAttrSetting.AttrNo = 68;
			testAttrSetting.AttrDisplayName = "Test";
			testAttrSetting.ValueType = 0;
			testAttrSetting.Status = 0;
			testAttrSetting.Version = null;
				
				return testAttrSetting;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsAttrSetting object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsAttrSetting object in the database.</returns>
		protected AttrSetting GetFirstAttrSetting()
		{
			// Get first or null.
			IList<AttrSetting> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Reached only for an empty table. Assert.Fail throws, so the return below never
				// sees an empty list.
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return rows[0];
		}
		
		/// <summary>
		/// Test create object in database.
		/// </summary>
		[Test]
		public void Create()
		{
			try
			{
				// Create new object.
				AttrSetting testAttrSetting = CreateNewAttrSetting();
				
				// Save using manager, get ID.
				object objId = manager.Save(testAttrSetting);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// The caught exception's text becomes the failure message, including that of a
				// failed assert.
				Assert.Fail(ex.ToString());
			}
		}
		
		/// <summary>
		/// Tests read object from database.
		/// </summary>
		[Test]
		public void Read()
		{
			try
			{
				// Create saved object.
				AttrSetting objA = CreateNewAttrSetting();
				
				// Save fills objA.Id, and reading back by that id checks the mapping round trip.
				manager.Save(objA);
				
				// Get object from database.
				AttrSetting objB = manager.GetById(objA.Id);

				// Check that they have same values.
				Assert.AreEqual(objA, objB);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}

		/// <summary>
		/// Tests update object in database.
		/// </summary>
		[Test]
		public void Update() 
		{
			try
			{
				// Get test object.
				AttrSetting obj = GetFirstAttrSetting();

				 
					// Status is written as 0, the value the creator also uses. The check is only
					// that Update and the reread keep it.
					obj.Status = 0;
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				AttrSetting objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.Status, objB.Status);
	 
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}	
	
		/// <summary>
		/// Delete object in database.
		/// </summary>
		[Test]
		public void Delete()
		{
			// Deleting the first row means the next Update or Delete run works on another row, or
			// fails when none is left.
			try
			{
				// Get test object.
				AttrSetting obj = GetFirstAttrSetting();
				
				// Delete record.
				manager.Delete(obj);
				
				// Attempt to get delete object.
				obj = manager.GetById(obj.Id);
				
				// Check that result is null.
				Assert.IsNull(obj);
			}
			catch (Exception ex)
			{
				Assert.Fail(ex.ToString());
			}
		}
		#endregion
	}
}
