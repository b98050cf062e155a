using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsActivityLog. 
	/// </summary>
	[TestFixture]
	public class ActivityLogTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected ActivityLogManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public ActivityLogTests()
		{
			// One manager serves every test in this fixture, since NUnit builds the fixture
			// instance once.
			manager = new ActivityLogManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsActivityLog object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsActivityLog object.</returns>
		protected ActivityLog CreateNewActivityLog()
		{
			// Create working copy.
			ActivityLog testActivityLog = new ActivityLog();
	
					
				
			testActivityLog.Activity = 94;
			testActivityLog.PageName = "Test Test ";
			testActivityLog.PageUrl = "Test Test ";
			testActivityLog.ActionName = "Test Test Test Test ";
			testActivityLog.DataXml = null;
			testActivityLog.ActivityDate = DateTime.Now;
			testActivityLog.Version = null;
			testActivityLog.UserId = Guid.Empty;
				// Create related data to get object.
				UserManager manager2 = new UserManager();
				
				// Needs at least one User row. On an empty table the [0] index throws, and Create
				// and Read report that as a failure.
				testActivityLog.UUser = manager2.GetAll(1)[0];	
				
				return testActivityLog;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsActivityLog object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsActivityLog object in the database.</returns>
		protected ActivityLog GetFirstActivityLog()
		{
			// Get first or null.
			IList<ActivityLog> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Assert.Fail throws, so rows[0] below is never reached for an empty table.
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
				ActivityLog testActivityLog = CreateNewActivityLog();
				
				// Save using manager, get ID.
				object objId = manager.Save(testActivityLog);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// The catch also traps NUnit's assertion exception, so a failed assert is reported
				// again with its full text.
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
				ActivityLog objA = CreateNewActivityLog();
				
				// Save assigns the identifier that GetById reads next.
				manager.Save(objA);
				
				// Get object from database.
				ActivityLog objB = manager.GetById(objA.Id);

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
				ActivityLog obj = GetFirstActivityLog();

				 
					// Writes Guid.Empty, the same value CreateNewActivityLog uses, then checks
					// that it survives a reread.
					obj.UserId = Guid.Empty;
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				ActivityLog objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.UserId, objB.UserId);
	 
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
			// This removes the row GetAll(1) returns first, so later runs work on a different row.
			// Once the table is empty they fail in GetFirstActivityLog.
			try
			{
				// Get test object.
				ActivityLog obj = GetFirstActivityLog();
				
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
