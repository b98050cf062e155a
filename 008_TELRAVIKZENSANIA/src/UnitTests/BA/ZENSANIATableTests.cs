using System;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsZENSANIATable. 
	/// </summary>
	[TestFixture]
	public class ZENSANIATableTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected ZENSANIATableManager manager;
		public void HQLTest()
		{
			List<Filter> filters = new List<Filter>();
			// The filter paths use the aliases a and b from the HQL below, so renaming an alias
			// means changing these strings too.
			filters.Add(Filter.Like("a.TableName", "a"));
			filters.Add(Filter.Like("b.LanguageCode", "zh-CN"));
			// The left join keeps tables that have no ZENSANIATableLn rows; for those,
			// b.Description has no value.
			string hql = @"select a.Id, a.TableName, b.Description from ZENSANIATable a left join a.ZENSANIATableLns b";
			// Kept in the same order as the select list: a.Id, a.TableName, b.Description.
			string[] propertyNames = new string[] { "ZENSANIATableID", "TableName", "Description" };
			// The DTO type, property names, paging and filters must all agree with the HQL
			// projection above.
			manager.GetPagedCollection<ZENSANIATableDesDTO>(hql,propertyNames,PagingOptions.Default,filters);
		}

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public ZENSANIATableTests()
		{
			// The manager is created once and shared by HQLTest and the CRUD tests of this
			// fixture.
			manager = new ZENSANIATableManager();
		}
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsZENSANIATable object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsZENSANIATable object.</returns>
		protected ZENSANIATable CreateNewZENSANIATable()
		{
			// Create working copy.
			ZENSANIATable testZENSANIATable = new ZENSANIATable();
	
					
				
			// Only TableName is set, so Create reads no rows from other tables and works even on
			// an empty database.
			testZENSANIATable.TableName = "Test Test Test Test Tes";
								
				
				return testZENSANIATable;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsZENSANIATable object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsZENSANIATable object in the database.</returns>
		protected ZENSANIATable GetFirstZENSANIATable()
		{
			// Get first or null.
			IList<ZENSANIATable> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Assert.Fail throws, so an empty table never reaches rows[0].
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
				ZENSANIATable testZENSANIATable = CreateNewZENSANIATable();
				
				// Save using manager, get ID.
				object objId = manager.Save(testZENSANIATable);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// A failed assert inside the try is caught too and reported again with its text.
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
				ZENSANIATable objA = CreateNewZENSANIATable();
				
				// Save assigns objA.Id. The reloaded object must equal objA by ZENSANIATable's
				// Equals.
				manager.Save(objA);
				
				// Get object from database.
				ZENSANIATable objB = manager.GetById(objA.Id);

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
				ZENSANIATable obj = GetFirstZENSANIATable();

				 
					// Writes a longer name than Create uses, then checks that it survives the
					// reread.
					obj.TableName = "Test Test Test Test Test Test Test Test Test Test T";
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				ZENSANIATable objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.TableName, objB.TableName);
	 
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
			// Removes the row GetAll(1) returns first. Later runs use the next row, or fail in
			// GetFirstZENSANIATable once the table is empty.
			try
			{
				// Get test object.
				ZENSANIATable obj = GetFirstZENSANIATable();
				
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
