/*
 * Exercises create, read, update and delete for ATP policy records through ATPPolicyManager.
 * CreateNewATPPolicy builds an unsaved policy with every flag set and with links to the first
 * stored user and entity; Create and Read save it. Update and Delete act on whichever stored
 * policy GetFirstATPPolicy returns first. The user, entity and policy tables must all hold at
 * least one row, since each [0] index on an empty result throws inside the tests' try blocks.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.IM
{
    using System;
    using System.Collections.Generic;

    using NUnit.Framework;

    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.IM;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

    using TELRAVIK.ZENSANIA.DataAccess.BA;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


    /// <summary>
    /// Tests for the ATP Policy data access operations
    /// </summary>
    [TestFixture]
    public class ATPPolicyTests : UNuitTestBase
    {
        protected ATPPolicyManager manager;

        public ATPPolicyTests() 
        {
            manager = new ATPPolicyManager();
        }

        /// <summary>
        /// All seven flags receive the same "T" value, so a round trip cannot show whether two
        /// flags were swapped.
        /// </summary>
        protected ATPPolicy CreateNewATPPolicy()
        {
            // This method is used across multiple tests so that all tests are a bit more consistent
            ATPPolicy newATPPolicy = new ATPPolicy();

            newATPPolicy.OnHand = "T";
            newATPPolicy.PO = "T";
            newATPPolicy.Intransit = "T";
            newATPPolicy.WIP = "T";
            newATPPolicy.SO = "T";
            newATPPolicy.TransferOut = "T";
            newATPPolicy.Adjustment = "T";
            // The two UserManager instances each return their first row, so UpdatedUser and
            // CreatedUser are the same user.
            UserManager uu = new UserManager(); 
            newATPPolicy.UpdatedUser = (uu.GetAll(1)[0]);
            UserManager cu = new UserManager(); 
            newATPPolicy.CreatedUser = (cu.GetAll(1)[0]);
            newATPPolicy.CreatedDate = DateTime.Now;
            newATPPolicy.UpdatedDate = DateTime.Now;
            newATPPolicy.Version = null;
            EntityManager em = new EntityManager();
            newATPPolicy.Entity = (em.GetAll(1)[0]);

            return newATPPolicy;
        }

        protected ATPPolicy GetFirstATPPolicy()
        {
            // Needs at least one stored policy; the check below turns an empty result into a
            // readable failure instead of an index error.
            IList<ATPPolicy> attributeList = manager.GetAll(1);

            if (attributeList.Count == 0)
            {
                // Assert.Fail throws, so the test's catch reports it again with the full exception
                // text.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return attributeList[0];
        }

        #region The actual tests

        [Test]
        public void Create()
        {
            try
            {
                ATPPolicy newATPPolicy = CreateNewATPPolicy();
                object newId = manager.Save(newATPPolicy);
                // Passes whenever Save returns a non-null id; the stored flag values are checked
                // only by Read.
                Assert.IsNotNull(newId);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Read()
        {
            ATPPolicy newATPPolicy = null;

            try
            {
                newATPPolicy = CreateNewATPPolicy();
                manager.Save(newATPPolicy);

                // Id was never set by hand, so this uses whatever value Save left on the object.
                ATPPolicy readAttribute = manager.GetById(newATPPolicy.Id);

                // Whether the saved and reloaded policies count as equal is decided by ATPPolicy's
                // own equality.
                Assert.AreEqual(newATPPolicy, readAttribute);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                ATPPolicy existingAttribute = GetFirstATPPolicy();
                // Only UpdatedDate changes, so the assertion below checks that this one field
                // survives the save and reload.
                existingAttribute.UpdatedDate = DateTime.Now;
                manager.Update(existingAttribute);

                ATPPolicy readAttribute = manager.GetById(
                    existingAttribute.Id);

                Assert.AreEqual(existingAttribute.UpdatedDate, readAttribute.UpdatedDate);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                ATPPolicy existingAttribute = GetFirstATPPolicy();
                // Deletes the first policy returned, so each run uses up one stored row and later
                // Update or Delete runs act on the next one.
                manager.Delete(existingAttribute);
                existingAttribute = manager.GetById(existingAttribute.Id);
                // Passes only if GetById gives null for an id that is no longer stored.
                Assert.IsNull(existingAttribute);
            }
            catch (Exception e)
            {
                Assert.Fail(e.ToString());
            }

        }
        #endregion

    }
}
