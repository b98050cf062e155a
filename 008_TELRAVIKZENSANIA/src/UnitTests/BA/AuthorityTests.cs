using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsAuthority. 
	/// </summary>
	[TestFixture]
	public class AuthorityTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected AuthorityManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public AuthorityTests()
		{
			// The fixture's single manager, shared by all its tests.
			manager = new AuthorityManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsAuthority object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsAuthority object.</returns>
		protected Authority CreateNewAuthority()
		{
			// Create working copy.
			Authority testAuthority = new Authority();
	
					
				
			// ObjectType and SourceType take one-character values here.
			testAuthority.ObjectType = "T";
			testAuthority.ObjectID = 41;
			testAuthority.SourceType = "T";
			testAuthority.SourceID = 31;
			testAuthority.Version = null;
				// Create related data to get object.
				AuthorityManager manager2 = new AuthorityManager();
				
				// The new Authority points through SourceAuthority at an existing Authority, so
				// the table must already hold a row. On an empty table [0] throws before Save.
				testAuthority.SourceAuthority = manager2.GetAll(1)[0];	
				
				return testAuthority;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsAuthority object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsAuthority object in the database.</returns>
		protected Authority GetFirstAuthority()
		{
			// Get first or null.
			IList<Authority> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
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
				Authority testAuthority = CreateNewAuthority();
				
				// Save using manager, get ID.
				object objId = manager.Save(testAuthority);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// Exceptions, assertion failures included, are turned into a failure carrying the
				// exception text.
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
				Authority objA = CreateNewAuthority();
				
				// Save sets objA.Id. The reread entity must equal objA by Authority's Equals for
				// the assert to pass.
				manager.Save(objA);
				
				// Get object from database.
				Authority objB = manager.GetById(objA.Id);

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
				Authority obj = GetFirstAuthority();

				 
					// Only SourceID is changed, and only it is compared after rereading.
					obj.SourceID = 27;
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				Authority objB = manager.GetById(obj.Id);

				// Check that they have same values.
				 
					Assert.AreEqual(obj.SourceID, objB.SourceID);
	 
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
			// This can delete the row that CreateNewAuthority later picks as SourceAuthority. The
			// next run then uses whichever row comes first, or fails on an empty table.
			try
			{
				// Get test object.
				Authority obj = GetFirstAuthority();
				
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
