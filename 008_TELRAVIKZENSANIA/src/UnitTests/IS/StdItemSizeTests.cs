/*
 * Runs create, read, update and delete tests for StdItemSize through one StdItemSizeManager made
 * in the constructor. New objects carry only StdItemID 79, SizeCode and a null Version, so Create
 * and Read use no user data. Update changes SizeCode on the first stored row and compares it after
 * reading back. Delete removes that row and expects GetById to return null.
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
	/// Summary description for StdItemSizeManagerTests
	/// </summary>
	[TestFixture]
	public class StdItemSizeTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StdItemSizeManager manager;
		public StdItemSizeTests() : base()
		{
			manager = new StdItemSizeManager();
		}
		protected StdItemSize CreateNewStdItemSize()
		{
			StdItemSize obj = new StdItemSize();
			obj.StdItemID		= 79;
			obj.SizeCode		= "Tes";
			obj.Version		= null;
			return obj;
		}

		/// <summary>
		/// Gives Update and Delete an existing row, and fails the test when GetAll(1) returns none.
		/// </summary>
		protected StdItemSize GetFirstStdItemSize()
		{
			IList<StdItemSize> objects = manager.GetAll(1);
			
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
				StdItemSize obj = CreateNewStdItemSize();
			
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
				StdItemSize obj1 = CreateNewStdItemSize();
			
			    manager.Save(obj1);
			
				// Id is never set in CreateNewStdItemSize, so this lookup relies on the value
				// obj1.Id holds after Save.
				StdItemSize obj2 = manager.GetById(obj1.Id);
			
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
				StdItemSize obj1 = GetFirstStdItemSize();
				obj1.SizeCode		= "Test Test T";
				
				manager.Update(obj1);
				
				StdItemSize obj2 = manager.GetById(obj1.Id);
			
				Assert.AreEqual(obj1.SizeCode, obj2.SizeCode);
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
				StdItemSize obj = GetFirstStdItemSize();
				
				// Deleting the first row means a later run of Update or Delete reaches the next
				// row, or fails when none is left.
				manager.Delete(obj);
				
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
