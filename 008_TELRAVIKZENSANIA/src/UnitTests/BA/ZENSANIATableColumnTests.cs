using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsZENSANIATableColumn. 
	/// </summary>
	[TestFixture]
	public class ZENSANIATableColumnTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected ZENSANIATableColumnManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public ZENSANIATableColumnTests()
		{
			// A single manager is shared by every test in this fixture.
			manager = new ZENSANIATableColumnManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsZENSANIATableColumn object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsZENSANIATableColumn object.</returns>
		protected ZENSANIATableColumn CreateNewZENSANIATableColumn()
		{
			// Create working copy.
			ZENSANIATableColumn testZENSANIATableColumn = new ZENSANIATableColumn();
	
					
				
			testZENSANIATableColumn.ColumnName = "Test Test Test Test Test Test Test Test Test Test Test Tes";
			testZENSANIATableColumn.ColumnType = "Te";
			// ColumnLength is numeric and is kept apart from the ColumnType code.
			testZENSANIATableColumn.ColumnLength = 5;
			// IsNullable and IsPK are one-character flag strings, not booleans.
			testZENSANIATableColumn.IsNullable = "T";
			testZENSANIATableColumn.IsPK = "T";
				// Create related data to get object.
				ZENSANIATableManager manager2 = new ZENSANIATableManager();
				
				// Requires a ZENSANIATable row. The new column belongs to the first table
				// GetAll(1) returns, and an empty table makes [0] throw.
				testZENSANIATableColumn.ZENSANIATable = manager2.GetAll(1)[0];	
				
				return testZENSANIATableColumn;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsZENSANIATableColumn object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsZENSANIATableColumn object in the database.</returns>
		protected ZENSANIATableColumn GetFirstZENSANIATableColumn()
		{
			// Get first or null.
			IList<ZENSANIATableColumn> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Only an empty table reaches this line. Assert.Fail throws, so rows[0] is never
				// read here.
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
				ZENSANIATableColumn testZENSANIATableColumn = CreateNewZENSANIATableColumn();
				
				// Save using manager, get ID.
				object objId = manager.Save(testZENSANIATableColumn);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// The catch also traps assertion exceptions and reports them again with their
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
				ZENSANIATableColumn objA = CreateNewZENSANIATableColumn();
				
				// Save fills objA.Id. The reloaded object must equal objA by ZENSANIATableColumn's
				// Equals.
				manager.Save(objA);
				
				// Get object from database.
				ZENSANIATableColumn objB = manager.GetById(objA.Id);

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
				ZENSANIATableColumn obj = GetFirstZENSANIATableColumn();

				 
					// IsPK is written as "T", the value Create also uses. Only the round trip
					// through Update and the reread is checked.
					obj.IsPK = "T";
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				ZENSANIATableColumn objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.IsPK, objB.IsPK);
	 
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
			// Removing the first column row changes which row later runs pick, and leaves nothing
			// to pick once the table is empty.
			try
			{
				// Get test object.
				ZENSANIATableColumn obj = GetFirstZENSANIATableColumn();
				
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
