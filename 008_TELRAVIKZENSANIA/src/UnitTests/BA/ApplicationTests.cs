using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsApplication. 
	/// </summary>
	[TestFixture]
	public class ApplicationTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected ApplicationManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public ApplicationTests()
		{
			// The manager is built once and shared by all tests of this fixture.
			manager = new ApplicationManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsApplication object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsApplication object.</returns>
		protected Application CreateNewApplication()
		{
			// Create working copy.
			Application testApplication = new Application();
	
					
				
			// No related entity is set on Application, so Create and Read do not read other
			// tables.
			testApplication.ApplicationCode = "Test Te";
			testApplication.ApplicationName = "Test Test";
			testApplication.LanguageCode = "Tes";
			testApplication.Version = null;
				
				return testApplication;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsApplication object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsApplication object in the database.</returns>
		protected Application GetFirstApplication()
		{
			// Get first or null.
			IList<Application> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Update and Delete depend on this check and need an existing Application row;
				// Create does not.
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
				Application testApplication = CreateNewApplication();
				
				// Save using manager, get ID.
				object objId = manager.Save(testApplication);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// Any exception, a failed assertion included, ends as Assert.Fail carrying the
				// full exception text.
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
				Application objA = CreateNewApplication();
				
				// Save fills objA.Id for the lookup below. The assert passes only if Application's
				// Equals treats the saved and reloaded objects as equal.
				manager.Save(objA);
				
				// Get object from database.
				Application objB = manager.GetById(objA.Id);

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
				Application obj = GetFirstApplication();

				 
					// Only LanguageCode is changed, and only it is compared after rereading.
					obj.LanguageCode = "Test";
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				Application objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.LanguageCode, objB.LanguageCode);
	 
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
			// Removes the row GetAll(1) returns first. Once the table is empty, Update and Delete
			// fail in GetFirstApplication.
			try
			{
				// Get test object.
				Application obj = GetFirstApplication();
				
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
