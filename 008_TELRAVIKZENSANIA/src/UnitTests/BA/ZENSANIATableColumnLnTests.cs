using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsZENSANIATableColumnLn. 
	/// </summary>
	[TestFixture]
	public class ZENSANIATableColumnLnTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected ZENSANIATableColumnLnManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public ZENSANIATableColumnLnTests()
		{
			// Built once and shared by every test of this fixture.
			manager = new ZENSANIATableColumnLnManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsZENSANIATableColumnLn object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsZENSANIATableColumnLn object.</returns>
		protected ZENSANIATableColumnLn CreateNewZENSANIATableColumnLn()
		{
			// Create working copy.
			ZENSANIATableColumnLn testZENSANIATableColumnLn = new ZENSANIATableColumnLn();
	
					
				
			// No Version is set on this type; only language code, description and the parent
			// column are filled.
			testZENSANIATableColumnLn.LanguageCode = "Test";
			testZENSANIATableColumnLn.Description = "Test Test ";
				// Create related data to get object.
				ZENSANIATableColumnManager manager2 = new ZENSANIATableColumnManager();
				
				// Requires a ZENSANIATableColumn row. The new translation is tied to the first one
				// returned, and an empty table makes [0] throw before Save.
				testZENSANIATableColumnLn.ZENSANIATableColumn = manager2.GetAll(1)[0];	
				
				return testZENSANIATableColumnLn;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsZENSANIATableColumnLn object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsZENSANIATableColumnLn object in the database.</returns>
		protected ZENSANIATableColumnLn GetFirstZENSANIATableColumnLn()
		{
			// Get first or null.
			IList<ZENSANIATableColumnLn> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Assert.Fail throws, so this method never returns from an empty list.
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
				ZENSANIATableColumnLn testZENSANIATableColumnLn = CreateNewZENSANIATableColumnLn();
				
				// Save using manager, get ID.
				object objId = manager.Save(testZENSANIATableColumnLn);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// Any exception, assertion failures included, becomes a failure with the exception
				// text.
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
				ZENSANIATableColumnLn objA = CreateNewZENSANIATableColumnLn();
				
				// Save assigns objA.Id for the lookup. The assert then relies on
				// ZENSANIATableColumnLn's Equals.
				manager.Save(objA);
				
				// Get object from database.
				ZENSANIATableColumnLn objB = manager.GetById(objA.Id);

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
				ZENSANIATableColumnLn obj = GetFirstZENSANIATableColumnLn();

				 
					// Writes the same description that CreateNewZENSANIATableColumnLn uses, then
					// checks that the reread value matches.
					obj.Description = "Test Test ";
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				ZENSANIATableColumnLn objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.Description, objB.Description);
	 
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
			// Deletes the first row. Later runs fall back to the next row, or fail in
			// GetFirstZENSANIATableColumnLn once none remain.
			try
			{
				// Get test object.
				ZENSANIATableColumnLn obj = GetFirstZENSANIATableColumnLn();
				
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
