using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Unit tests for BusinessObjectsBizMsgLang. 
	/// </summary>
	[TestFixture]
	public class BizMsgLangTests : UNuitTestBase
	{
		#region Test data context manager

		/// <summary>
		/// Data context manager object.
		/// </summary>
		protected BizMsgLangManager manager;

		/// <summary>
		/// Creates the data context manager.
		/// </summary>
		public BizMsgLangTests()
		{
			// One manager instance serves all tests in this fixture.
			manager = new BizMsgLangManager();
		}
		
		#endregion
	
		#region Test methods

		/// <summary>
		/// Create a new BusinessObjectsBizMsgLang object for testing.
		/// </summary>
		/// <remarks>
		/// Populate each property with some starter data, make sure that
		/// the data works on the database contraints (lengths and nullable)
		/// </remarks>
		/// <returns>New BusinessObjectsBizMsgLang object.</returns>
		protected BizMsgLang CreateNewBizMsgLang()
		{
			// Create working copy.
			BizMsgLang testBizMsgLang = new BizMsgLang();
	
					
				
			testBizMsgLang.BizMsgTitle = "Test Test Test Test Test Test Test Test Test Test Te";
			testBizMsgLang.BizMsgDesc = "Test Test ";
			testBizMsgLang.LanguageCode = "Te";
			testBizMsgLang.Version = null;
				// Create related data to get object.
				BizMsgManager manager2 = new BizMsgManager();
				
				// Requires at least one BizMsg row. Each new translation is attached to the first
				// one GetAll(1) returns, and an empty table makes [0] throw.
				testBizMsgLang.BizMsg = manager2.GetAll(1)[0];	
				
				return testBizMsgLang;			
		}

		/// <summary>
		///<para>Retrieve the first BusinessObjectsBizMsgLang object in the database.</para>
		/// </summary>
		/// <remarks>
		/// This object will be used for subsequent updates and deletes. 
		/// </remarks>
		/// <returns>First BusinessObjectsBizMsgLang object in the database.</returns>
		protected BizMsgLang GetFirstBizMsgLang()
		{
			// Get first or null.
			IList<BizMsgLang> rows = manager.GetAll(1);

			// Abort if none found.
			if (rows.Count == 0)
			{
				// Assert.Fail throws here, so an empty table never reaches rows[0].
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
				BizMsgLang testBizMsgLang = CreateNewBizMsgLang();
				
				// Save using manager, get ID.
				object objId = manager.Save(testBizMsgLang);

				Assert.IsNotNull(objId);
			}
			catch (Exception ex)
			{
				// A failed assert inside the try is caught as well and reported through this
				// Assert.Fail.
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
				BizMsgLang objA = CreateNewBizMsgLang();
				
				// Save assigns objA.Id. Equality with the reloaded object rests on BizMsgLang's
				// Equals.
				manager.Save(objA);
				
				// Get object from database.
				BizMsgLang objB = manager.GetById(objA.Id);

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
				BizMsgLang obj = GetFirstBizMsgLang();

				 
					// Only LanguageCode is changed, and only it is compared after the reread.
					obj.LanguageCode = "Tes";
	 
				
				// Save update.
				manager.Update(obj);
				
				// Reread values from database.
				BizMsgLang objB = manager.GetById(obj.Id);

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
			// Removes the first BizMsgLang row. Later Update or Delete runs use the next one, or
			// fail once the table is empty.
			try
			{
				// Get test object.
				BizMsgLang obj = GetFirstBizMsgLang();
				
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
