/*
 * Checks create, read, update and delete for StdItemAdditional through one
 * StdItemAdditionalManager that the constructor builds and all four tests share. Create and Read
 * save a fresh object from the factory method. Update and Delete work on the first row GetAll(1)
 * returns, so this table and the user table must already hold rows. Any exception, including a
 * failed assertion inside a try, is caught and reported again through Assert.Fail with its full
 * text.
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
	/// Summary description for StdItemAdditionalManagerTests
	/// </summary>
	[TestFixture]
	public class StdItemAdditionalTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StdItemAdditionalManager manager;
		public StdItemAdditionalTests() : base()
		{
			manager = new StdItemAdditionalManager();
		}
		protected StdItemAdditional CreateNewStdItemAdditional()
		{
			StdItemAdditional obj = new StdItemAdditional();
			// Id is set to 71 here, and Read looks the saved row up by this Id as it stands after
			// Save.
			obj.Id		= 71;
			obj.UDF1		= "Test Test Test Test Test Tes";
			obj.UDF2		= "Test";
			obj.UDF3		= "Test Test Test Test ";
			obj.UDF51		= "Test Test ";
			obj.UDF60		= "Test Test ";
			obj.WaveCode		= "Tes";
			obj.SeasonCode		= 0;
			obj.Grade		= "Test Test Test Test Test Te";
			// Both user references take element [0] of UserManager.GetAll(1), so at least one user
			// row must exist.
			UserManager UpdatedUserManager = new UserManager();
			obj.UpdatedUser = UpdatedUserManager.GetAll(1)[0];
			UserManager CreatedUserManager = new UserManager();
			obj.CreatedUser = CreatedUserManager.GetAll(1)[0];
			obj.CreatedDate		= System.DateTime.Now;
			obj.UpdatedDate		= System.DateTime.Now;
			obj.Version		= null;
			return obj;
		}

		protected StdItemAdditional GetFirstStdItemAdditional()
		{
			IList<StdItemAdditional> objects = manager.GetAll(1);
			
			// An empty list stops the test here because Assert.Fail throws, so objects[0] is only
			// reached when a row is present.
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
				StdItemAdditional obj = CreateNewStdItemAdditional();
			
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
				StdItemAdditional obj1 = CreateNewStdItemAdditional();
			
			    manager.Save(obj1);
			
				StdItemAdditional obj2 = manager.GetById(obj1.Id);
			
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
				StdItemAdditional obj1 = GetFirstStdItemAdditional();
				obj1.UpdatedDate	= System.DateTime.Now;
				
				manager.Update(obj1);
				
				StdItemAdditional obj2 = manager.GetById(obj1.Id);
			
				Assert.AreEqual(obj1.UpdatedDate, obj2.UpdatedDate);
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
				StdItemAdditional obj = GetFirstStdItemAdditional();
				
				// The deleted row is the one GetFirstStdItemAdditional returns, so later Update or
				// Delete runs need another row left.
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
