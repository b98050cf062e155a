/*
 * Runs create, read, update and delete tests against FlexCodeSegment rows through a
 * FlexCodeSegmentManager that all tests share. A new segment references the first stored FlexCode
 * and takes the first User for both its creator and updater. Update and Delete work on the first
 * stored segment. Any exception, including one raised while building test data, is caught and
 * reported through Assert.Fail with its text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class FlexCodeSegmentTests : UNuitTestBase
    {
        protected FlexCodeSegmentManager manager;
        public FlexCodeSegmentTests()
        {
            manager = new FlexCodeSegmentManager();
        }

        protected FlexCodeSegment CreateNewFlexCodeSegment()
        {
            // SegmentNo 0, SegmentWidth 10 and ValueSource 10 are fixed. CreatedUser, UpdatedUser
            // and FlexCode each come from a separate GetAll(1)[0] call, so the user and flex code
            // lists must be non-empty.
            return new FlexCodeSegment
            {
                SegmentNo = 0,
                Segmentname = "Test Test Tes",
                SegmentWidth = 10,
                ValueSource = 10,
                SegmentValue = "Test Test T",
                FuncName = "Test Test ",
                UpdatedDate = DateTime.Now,
                CreatedDate = DateTime.Now,
                CreatedUser = (new UserManager()).GetAll(1)[0],
                UpdatedUser = (new UserManager()).GetAll(1)[0],
                Version = null,
                FlexCode = (new FlexCodeManager()).GetAll(1)[0]
            };
        }

        /// <summary>
        /// Returns the first segment, or ends the test through Assert.Fail if there is none.
        /// </summary>
        protected FlexCodeSegment GetFirstFlexCodeSegment()
        {
            IList<FlexCodeSegment> Objects = manager.GetAll(1);
            if (Objects.Count == 0)
            {
                 Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return Objects[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                FlexCodeSegment obj = CreateNewFlexCodeSegment();

                object objID = manager.Save(obj);
                Assert.IsNotNull(objID);
            }
            catch (Exception ex)
            {
			    Assert.Fail(ex.ToString());
            }
        }
    
        [Test]
        public void Read()
        {
            try
            {
                FlexCodeSegment obj = CreateNewFlexCodeSegment();

                manager.Save(obj);

                FlexCodeSegment objRead = manager.GetById(obj.Id);

                // Relies on FlexCodeSegment's Equals to match the saved segment with the one
                // fetched by its Id.
                Assert.AreEqual(obj, objRead);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    
        [Test]
        public void Update()
        {
            try
            {
                FlexCodeSegment obj = GetFirstFlexCodeSegment();

                //Update The Fields
                obj.CreatedDate = DateTime.Now;

                // Writes a fresh CreatedDate to the first segment. The check below needs the
                // stored value to read back equal to it.
                manager.Update(obj);

                FlexCodeSegment objRead = manager.GetById(obj.Id);

                Assert.AreEqual(obj.CreatedDate, objRead.CreatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                FlexCodeSegment obj = GetFirstFlexCodeSegment();
                // Deletes the first segment. GetById on the same Id must then return null for the
                // test to pass.
                manager.Delete(obj);
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
