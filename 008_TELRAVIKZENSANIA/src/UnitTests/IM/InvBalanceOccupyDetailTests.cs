/*
 * Tests InvBalanceOccupyDetailManager's create, read, update and delete against the database with
 * NUnit. A new InvBalanceOccupyDetail is built only from literal values in an object initializer,
 * so creating one calls no other manager. Update and Delete work on the first stored row returned
 * by GetAll(1). Update changes StatusName and checks that it survives a reload. All tests use the
 * one manager made in the constructor and turn any exception into Assert.Fail with the exception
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
	/// Definition of unit tests for business object InvBalanceOccupyDetail
	/// </summary>
	[TestFixture]
	public class InvBalanceOccupyDetailTests : UNuitTestBase
	{
		#region Setup / Teardown

		/// <summary>
		/// Created once in the constructor and shared by every test on this fixture instance.
		/// </summary>
		protected InvBalanceOccupyDetailManager manager;
		public InvBalanceOccupyDetailTests()
		{
			this.manager = new InvBalanceOccupyDetailManager();
		}

		/// <summary>
		/// Can be used by Create/Update method to create a valid InvBalanceOccupyDetail
		/// </summary>
		/// <returns>a new instance of InvBalanceOccupyDetail</returns>
		protected InvBalanceOccupyDetail CreateNewInvBalanceOccupyDetail()
		{
            // Foreign IDs such as StdItemID and FromStorageAreaID are plain numbers here, not
            // loaded rows, so Save works only if the database accepts those values as given; no Id
            // is set, and Read uses the Id present after Save.
            return new InvBalanceOccupyDetail()
            {
            #region New List
            StdItemID= 27,
            ItemID= 62,
            FromStorageAreaID= 52,
            FromStorageAreaCode= "Test ",
            FromStorageAreaName= "Test Test Te",
            ToStorageAreaID= 54,
            ToStorageAreaCode= "Test Test Test",
            ToStorageAreaName= "Te",
            DocumentType= "Test Tes",
            DocumentNo= "Test Test Te",
            LineNumber= 99,
            DocumentDate= System.DateTime.Now,
            MMTypeCode= 0,
            MMTypeName= "Test Test Te",
            OccupiedQty= 61,
            UMCode= "Te",
            UMName= "Test Test Test Test Te",
            Status= 0,
            StatusName= "Test Test Test Test Test Tes"
            #endregion
            };
		}

        /// <summary>
		/// Can be used by Update/Delete method to get a valid InvBalanceOccupyDetail
		/// </summary>
		/// <returns>the first stored instance of InvBalanceOccupyDetail</returns>
		protected InvBalanceOccupyDetail GetFirstInvBalanceOccupyDetail()
		{
			// Assert.Fail throws on an empty table, so list[0] is reached only when at least one
			// row exists.
			IList<InvBalanceOccupyDetail> list = manager.GetAll(1);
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
                InvBalanceOccupyDetail newObject = this.CreateNewInvBalanceOccupyDetail();
                // Passes when Save returns any non-null id; no stored field is checked here.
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
                InvBalanceOccupyDetail newObject = this.CreateNewInvBalanceOccupyDetail();
                manager.Save(newObject);
                InvBalanceOccupyDetail read = manager.GetById(newObject.Id);
                // Passes only if InvBalanceOccupyDetail equality treats the saved and reloaded
                // instances as equal.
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
                InvBalanceOccupyDetail obj = this.GetFirstInvBalanceOccupyDetail();
                // Only StatusName is changed, so the assertion checks that this one field is
                // written by Update and returned by GetById.
                obj.StatusName = "Test Test Test Test Test";
                manager.Update(obj);
                InvBalanceOccupyDetail updated = manager.GetById(obj.Id);
                Assert.AreEqual(obj.StatusName, updated.StatusName);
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
                InvBalanceOccupyDetail obj = this.GetFirstInvBalanceOccupyDetail();
                manager.Delete(obj);
                // Re-queries the deleted Id and expects GetById to yield null.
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
