/*
 * Runs create, read, update and delete tests against FlexCodeSequence rows through a
 * FlexCodeSequenceManager that all tests share. A new sequence is tied to the first stored
 * FlexCodeSegment and the first User. Building one therefore needs rows in those tables as well.
 * Update and Delete act on the first stored sequence. Every test catches any exception and reports
 * it through Assert.Fail with the exception text.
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
    public class FlexCodeSequenceTests : UNuitTestBase
    {
        protected FlexCodeSequenceManager manager;
        public FlexCodeSequenceTests()
        {
            manager = new FlexCodeSequenceManager();
        }

        protected FlexCodeSequence CreateNewFlexCodeSequence()
        {
            // StartValue and MaxValue are both 0, Increments is 59 and IsCycle is "T".
            // CreatedUser, UpdatedUser and FlexCodeSegment each come from their own GetAll(1)[0]
            // call, which throws on an empty list.
            return new FlexCodeSequence
            {
                StartValue = 0,
                MaxValue = 0,
                Increments = 59,
                IsCycle = "T",
                ScopeType = 0,
                IncludeSegment = 0,
                UpdatedDate = DateTime.Now,
                CreatedDate = DateTime.Now,
                CreatedUser = (new UserManager()).GetAll(1)[0],
                UpdatedUser = (new UserManager()).GetAll(1)[0],
                Version = null,
                FlexCodeSegment = (new FlexCodeSegmentManager()).GetAll(1)[0]
            };
        }

        /// <summary>
        /// Assert.Fail stops the method when GetAll(1) returns nothing. Otherwise the first
        /// sequence is returned.
        /// </summary>
        protected FlexCodeSequence GetFirstFlexCodeSequence()
        {
            IList<FlexCodeSequence> Objects = manager.GetAll(1);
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
                FlexCodeSequence obj = CreateNewFlexCodeSequence();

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
                FlexCodeSequence obj = CreateNewFlexCodeSequence();

                manager.Save(obj);

                FlexCodeSequence objRead = manager.GetById(obj.Id);

                // Compares through FlexCodeSequence's Equals the object just saved with the one
                // read back by its Id.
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
                FlexCodeSequence obj = GetFirstFlexCodeSequence();

                //Update The Fields
                obj.CreatedDate = DateTime.Now;

                // Writes a new CreatedDate. The test passes only if GetById returns the same
                // DateTime value.
                manager.Update(obj);

                FlexCodeSequence objRead = manager.GetById(obj.Id);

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
                FlexCodeSequence obj = GetFirstFlexCodeSequence();
                // Removes the first sequence. The lookup by the same Id afterwards must give null.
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
