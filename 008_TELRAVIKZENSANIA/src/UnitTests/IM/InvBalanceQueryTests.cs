/*
 * Runs NUnit create, read, update and delete tests for InvBalanceQueryManager against the
 * database. New InvBalanceQuery objects come from an object initializer of literal codes, names
 * and numeric IDs, with no other manager consulted. Update and Delete take the first row from
 * GetAll(1): Update rewrites SizeCode and compares it after a reload, and Delete expects the row
 * to be gone afterwards. The manager built in the constructor is shared, so Delete can change
 * which row later tests see first. Every exception is reported through Assert.Fail with its full
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using NUnit.Framework;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
	/// <summary>
	/// Definition of unit tests for business object InvBalanceQuery
	/// </summary>
	[TestFixture]
	public class InvBalanceQueryTests : UNuitTestBase
	{
		#region Setup / Teardown

		/// <summary>
		/// Created once in the constructor and reused by every test on this fixture instance.
		/// </summary>
		protected InvBalanceQueryManager manager;
		public InvBalanceQueryTests()
		{
			this.manager = new InvBalanceQueryManager();
		}

		/// <summary>
		/// Can be used by Create/Update method to create a valid InvBalanceQuery
		/// </summary>
		/// <returns>a new instance of InvBalanceQuery</returns>
		protected InvBalanceQuery CreateNewInvBalanceQuery()
		{
            // All IDs, such as EntityID, StdItemID and ItemID, are literal numbers rather than
            // loaded rows, and no Id is set; Read looks up whichever Id the object has after Save.
            return new InvBalanceQuery()
            {
            #region New List
            EntityID= 87,
            EntityCode= "Test T",
            EntityShortName= "T",
            EntityName= "Test Test Test Tes",
            StdItemID= 89,
            StdItemCode= "Test Tes",
            ItemName= "Test Test Test Test Test Test Test Test Test Test Tes",
            StorageAreaID= 87,
            UMCode= "Te",
            UMName= "Test ",
            TotalOccupiedQty= 49,
            BrandID= 14,
            BrandName= "Test Test ",
            ListingYear= 0,
            CategoryID= 63,
            CategoryName= "Test T",
            ProdLineID= 8,
            ProdLineName= "Test Test",
            CatalogGroupID= 12,
            CatalogGroupName= "Te",
            ItemFamilyID= 53,
            ItemFamilyName= "T",
            ItemID= 76,
            ItemCode= "Test Test T",
            ItemBarCode= "Test Test Test",
            ItemType= 0,
            ColorCode= "Test",
            SizeCode= "Test Test Test"
            #endregion
            };
		}

        /// <summary>
		/// Can be used by Update/Delete method to get a valid InvBalanceQuery
		/// </summary>
		/// <returns>the first stored instance of InvBalanceQuery</returns>
		protected InvBalanceQuery GetFirstInvBalanceQuery()
		{
			// Assert.Fail throws when GetAll(1) returns nothing, so list[0] is reached only for a
			// non-empty list.
			IList<InvBalanceQuery> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
		}
		#endregion

		#region Create Methods

		/// <summary>
		/// Test Create
		/// </summary>
		[Test]
		public void Create()
		{
            try
            {
                InvBalanceQuery newObject = this.CreateNewInvBalanceQuery();
                // The test passes as soon as Save returns any non-null id.
                object id = manager.Save(newObject);
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion

		#region Read Methods

        /// <summary>
        /// Test Read
        /// </summary>
        [Test]
        public void Read()
        {
            try
            {
                InvBalanceQuery newObject = this.CreateNewInvBalanceQuery();
                manager.Save(newObject);
                InvBalanceQuery read = manager.GetById(newObject.Id);
                // Depends on InvBalanceQuery equality matching the saved object and the one
                // reloaded by Id.
                Assert.AreEqual(newObject, read);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion

		#region Update Methods
		/// <summary>
		/// Test Update
		/// </summary>
		[Test]
		public void Update()
		{
            try
            {
                InvBalanceQuery obj = this.GetFirstInvBalanceQuery();
                // Only SizeCode is changed, so the reload checks that Update writes this one field
                // and GetById returns it.
                obj.SizeCode = "Test Test Te";
                manager.Update(obj);
                InvBalanceQuery updated = manager.GetById(obj.Id);
                Assert.AreEqual(obj.SizeCode, updated.SizeCode);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
		#endregion

		#region Delete Methods
        /// <summary>
        /// Test Delete
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                InvBalanceQuery obj = this.GetFirstInvBalanceQuery();
                manager.Delete(obj);
                // After Delete the same Id is fetched again, and null is the expected result.
                obj = manager.GetById(obj.Id);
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
