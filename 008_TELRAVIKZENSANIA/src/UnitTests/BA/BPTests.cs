/*
 * Exercises BP persistence through a BPManager. CreateNewBP builds an unsaved BP linked to
 * existing users, existing entities and an earlier BP. Create and Read save it, while Update and
 * Delete act on the first stored BP. The related links come from separate manager calls that each
 * take element 0 of the result, so every linked table, including the BP table itself, must already
 * hold a row. A further method, select, builds a criteria query over nested entity properties. Any
 * exception in a test is caught and reported through Assert.Fail with its full text.
 */
using System;
using NUnit.Framework;
using System.Collections;
using System.Collections.Generic;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// Unit tests for BP.
    /// </summary>
    [TestFixture]
    public class BPTests : UNuitTestBase
    {
        protected BPManager manager;

        public void select()
        {
            // Three filters on dotted property paths: Entity.Id must equal 10001,
            // Entity.BGEntity.Id must equal 10000, and the third takes two paths instead of a path
            // and a value, relating the entity's BGEntity to the partner entity's BGEntity.
            this.manager.GetByCriteria(
                Filter.Equal("Entity.Id", 10001),
                Filter.Equal("Entity.BGEntity.Id",10000),
                Filter.EqualProperty("Entity.BGEntity.Id", "PartnerEntity.BGEntity.Id"));
            
        
        }

        public BPTests()
        {
            manager = new BPManager();
        }

        protected BP CreateNewBP()
        {            
            BP BP = new BP();            
                		  
				BP.GlobalPRCode = 0;

			
				BP.Status = 0;

			

				UserManager userManager = new UserManager();
	            BP.CreatedUser = userManager.GetAll(1)[0];
			

				UserManager userManager1 = new UserManager();
	            BP.UpdatedUser = userManager1.GetAll(1)[0];
			

				BP.CreatedDate = DateTime.Now;

			

				BP.UpdatedDate = DateTime.Now;

			

				BP.Version = null;

			
				BPManager bPManager = new BPManager();
	            // OriginalBP points at an already stored BP, so a new BP cannot be built while the
	            // BP table is empty.
	            BP.OriginalBP = bPManager.GetAll(1)[0];
			

				EntityManager entityManager = new EntityManager();
	            // Entity, OwnerEntity and PartnerEntity each come from a fresh EntityManager call
	            // that takes the first returned row.
	            BP.Entity = entityManager.GetAll(1)[0];
			

				EntityManager entityManager1 = new EntityManager();
	            BP.OwnerEntity = entityManager1.GetAll(1)[0];
			

				EntityManager entityManager2 = new EntityManager();
	            BP.PartnerEntity = entityManager2.GetAll(1)[0];
			
            return BP;
        }

        protected BP GetFirstBP()
        {
            IList<BP> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                BP BP = CreateNewBP();

                object result = manager.Save(BP);
                // Only checks that Save returns a non-null value; the saved fields are not read
                // back here.
                Assert.IsNotNull(result);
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
                BP BP = CreateNewBP();                
                manager.Save(BP);

                BP BP2 = manager.GetById(BP.Id);

                Assert.AreEqual(BP, BP2);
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
                BP BP = GetFirstBP();

				BP.UpdatedDate =  System.DateTime.Now;

				
                manager.Update(BP);

                BP BP2 = manager.GetById(BP.Id);

                // Compares only UpdatedDate after the round trip, the one field this test changes.
                Assert.AreEqual(BP.UpdatedDate, BP2.UpdatedDate);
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
                BP BP = GetFirstBP();
                manager.Delete(BP);
                // Id is read from the deleted object before the variable is overwritten with the
                // lookup result.
                BP = manager.GetById(BP.Id);
                Assert.IsNull(BP);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }                
    }
}
