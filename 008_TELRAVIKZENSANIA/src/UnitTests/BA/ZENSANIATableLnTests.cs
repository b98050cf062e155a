using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsZENSANIATableLn. 
	/// </summary>
	[TestFixture]
	public class ZENSANIATableLnTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected ZENSANIATableLnManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public ZENSANIATableLnTests()
		{
			// This fixture's tests all share one manager instance.
			manager = new ZENSANIATableLnManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsZENSANIATableLn object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsZENSANIATableLn object.</returns>
		protected ZENSANIATableLn CreateNewZENSANIATableLn()
		{
			// Create working copy.
			ZENSANIATableLn testZENSANIATableLn = new ZENSANIATableLn();
	
					
				
			// LanguageCode is a single character here, and Description uses the same filler as the
			// other tests.
			testZENSANIATableLn.LanguageCode = "T";
			testZENSANIATableLn.Description = "Test Test ";
				// Create related data to get object.
				ZENSANIATableManager manager2 = new ZENSANIATableManager();
				
				// Needs a ZENSANIATable row. The translation is attached to the first table
				// returned, and [0] throws on an empty table.
				testZENSANIATableLn.ZENSANIATable = manager2.GetAll(1)[0];	
				
				return testZENSANIATableLn;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsZENSANIATableLn object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsZENSANIATableLn object in the database.</returns>
		protected ZENSANIATableLn GetFirstZENSANIATableLn()
		{
			// Get first or null.
			IList<ZENSANIATableLn> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Assert.Fail throws, so the return below only runs when a row exists.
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
				ZENSANIATableLn testZENSANIATableLn = CreateNewZENSANIATableLn();
				
				// Save using manager, get ID.
				object objId = manager.Save(testZENSANIATableLn);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// Exceptions, assertion failures included, are reported through Assert.Fail with
				// their text.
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
				ZENSANIATableLn objA = CreateNewZENSANIATableLn();
				
				// Save gives objA its Id. The assert compares through ZENSANIATableLn's Equals.
				manager.Save(objA);
				
				// Get object from database.
				ZENSANIATableLn objB = manager.GetById(objA.Id);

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
				ZENSANIATableLn obj = GetFirstZENSANIATableLn();

				 
					// Writes the same description as Create, then compares the reread value.
					obj.Description = "Test Test ";
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				ZENSANIATableLn objB = manager.GetById(obj.Id);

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
			// Deleting the first row shifts later runs to the next row, or makes them fail once
			// none remain.
			try
			{
				// Get test object.
				ZENSANIATableLn obj = GetFirstZENSANIATableLn();
				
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
