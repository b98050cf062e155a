/*
 * Tests PRTDetail persistence through PRTDetailManager with the same create, read, update and
 * delete pattern used for GR. CreateNewPRTDetail fills a detail line with fixed literals and links
 * it to the first PRT and first Item their managers return. The first stored user becomes both
 * CreatedUser and UpdatedUser. Create and Read save a new line, and Read reloads it by Id. Update
 * changes UpdatedDate on the first stored row and Delete removes that row, each confirming the
 * result through GetById. User, PRT, item and PRT detail tables must already contain rows.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using NUnit.Framework;
using System.Linq;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.PU
{
    /// <summary>
    /// Summary description for PRTDetailTests
    /// </summary>
    [TestFixture]
    public class PRTDetailTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
    {
        /// <summary>
        /// Assigned once in the constructor and shared by every test in this fixture instance.
        /// </summary>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTDetailManager manager;

        public void linqTest()
        {
            manager.LINQ.Where(p => p.PRT.Id == 10003)
                       .GroupBy(p => p.PRT.Id)
                       .Select(p => new { QtyReturn = p.Sum(q => q.QtyReturn), QtyOriginal = p.Sum(q => q.QtyOriginal), BaseQty = p.Sum(q => q.BaseQty) }).ToList();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public PRTDetailTests()
        {
            manager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTDetailManager();
        }

        /// <summary>
        /// Creates a new PRTDetail
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail CreateNewPRTDetail()
        {
            // Builds the detail line in memory only; Create and Read are the tests that persist
            // it.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail newPRTDetail = new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail();
            //primitive properties
            newPRTDetail.StdItemID = 78;
            // StorageAreaID, like StdItemID above, is a plain number; no row with that id is read
            // or checked here.
            newPRTDetail.StorageAreaID = 79;
            newPRTDetail.CurrencyCode = "Te";
            // ExchangeRate and the later quantity, price and amount fields are independent
            // literals. Amount, TaxAmount, PretaxAmount and LocalAmount are not computed from
            // Price, QtyReturn, TaxRate or Factor.
            newPRTDetail.ExchangeRate = 43;
            // Nullable fields such as LineNum, OrderID, OrderDetailID and the prices get values
            // through explicit (Int32?) and (Decimal?) casts, so none of them is saved as null.
            newPRTDetail.LineNum = (Int32?)84;
            newPRTDetail.IsLotControl = "T";
            newPRTDetail.LotNo = "Test ";
            newPRTDetail.UMCode = "Te";
            newPRTDetail.Factor = 65;
            newPRTDetail.OrderID = (Int32?)28;
            newPRTDetail.OrderCode = "Test Tes";
            newPRTDetail.OrderDetailID = (Int32?)1;
            newPRTDetail.QtyOriginal = 41;
            newPRTDetail.QtyReturn = 66;
            newPRTDetail.ComplaintReasonCode = 0;
            newPRTDetail.ListPrice = (Decimal?)30;
            newPRTDetail.Price = (Decimal?)54;
            newPRTDetail.Amount = 82;
            newPRTDetail.TaxRate = 32;
            newPRTDetail.PretaxPrice = (Decimal?)79;
            newPRTDetail.TaxAmount = 42;
            newPRTDetail.PretaxAmount = 62;
            newPRTDetail.LocalPrice = (Decimal?)45;
            newPRTDetail.LocalAmount = 76;
            newPRTDetail.CostPrice = (Decimal?)7;
            newPRTDetail.BaseQty = 24;
            newPRTDetail.Remark = "Test Test Tes";
            newPRTDetail.LineStatus = 0;
            // CreatedDate and UpdatedDate each call DateTime.Now, so they may differ slightly.
            newPRTDetail.CreatedDate = DateTime.Now;
            newPRTDetail.UpdatedDate = DateTime.Now;
            //Variant Type properties

            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerCreatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            // CreatedUser and UpdatedUser both take index 0 of GetAll(1), each from its own
            // UserManager; an empty user table makes the index throw.
            newPRTDetail.CreatedUser = UserManagerCreatedUser.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager UserManagerUpdatedUser = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            newPRTDetail.UpdatedUser = UserManagerUpdatedUser.GetAll(1)[0];
            newPRTDetail.Version = null;

            //parent (master) reference properties

            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager PRTManagerPRT = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager();
            // The parent PRT is the first row PRTManager returns. Without a stored PRT, the [0]
            // index throws before the detail is complete.
            newPRTDetail.PRT = PRTManagerPRT.GetAll(1)[0];
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager ItemManagerItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            // Item is likewise the first row from the BA ItemManager, while StdItemID above stays
            // a separate literal.
            newPRTDetail.Item = ItemManagerItem.GetAll(1)[0];

            return newPRTDetail;
        }

        /// <summary>
        /// Gets the first PRTDetail
        /// </summary>
        /// <returns></returns>
        protected TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail GetFirstPRTDetail()
        {
            // Update and Delete use this first stored detail rather than one built by
            // CreateNewPRTDetail.
            IList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail> pRTDetailList = manager.GetAll(1);

            if (pRTDetailList.Count == 0)
            {
                // Assert.Fail throws, so the indexer below is not reached for an empty list;
                // within a test's try block the failure is caught and reported again with its full
                // text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return pRTDetailList[0];
        }


        ///<summary>
        ///Test create
        ///</summary>
        [Test]
        public void Create()
        {
            // Succeeds when Save returns a non-null id; the new row is not removed afterwards.
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail newPRTDetail = CreateNewPRTDetail();
                //act
                object id = manager.Save(newPRTDetail);
                //assert
                Assert.IsNotNull(id);
            }
            catch (Exception ex)
            {
                // Any exception from arranging, saving or asserting is turned into one NUnit
                // failure carrying the exception's ToString.
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Read
        ///</summary>
        [Test]
        public void Read()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail createdPRTDetail = CreateNewPRTDetail();
                // The id Save returns is discarded; the reload relies on Save having set
                // createdPRTDetail.Id, and the comparison uses PRTDetail's equality.
                manager.Save(createdPRTDetail);
                //act
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail readPRTDetail = manager.GetById(createdPRTDetail.Id);
                //assert
                Assert.AreEqual(createdPRTDetail, readPRTDetail);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Update
        ///</summary>
        [Test]
        public void Update()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail originalPRTDetail = GetFirstPRTDetail();
                // AreEqual on DateTime needs an exact match, so the stored UpdatedDate must
                // round-trip with full precision.
                originalPRTDetail.UpdatedDate = DateTime.Now;
                //act
                manager.Update(originalPRTDetail);
                // Reads the row back after Update so the check does not simply compare the
                // in-memory object with itself.
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail checkPRTDetail = manager.GetById(originalPRTDetail.Id);
                //assert
                Assert.AreEqual(originalPRTDetail.UpdatedDate, checkPRTDetail.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        ///<summary>
        ///Test Delete
        ///</summary>
        [Test]
        public void Delete()
        {
            try
            {
                //arrange
                TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.PRTDetail pRTDetail = GetFirstPRTDetail();
                //act
                manager.Delete(pRTDetail);
                // The Id comes from the deleted object before the variable is overwritten; a null
                // result means GetById found no row.
                pRTDetail = manager.GetById(pRTDetail.Id);
                //assert
                Assert.IsNull(pRTDetail);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
