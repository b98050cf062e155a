/*
 * Runs create, read, update and delete checks for Individual records through one IndividualManager
 * held by the fixture. New records are built by CreateNewIndividual and tied to the first Entity
 * row, while Update and Delete act on the first stored Individual, so both tables need at least
 * one row. Reads go through LoadById, and every test turns any exception into an Assert.Fail with
 * the exception text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using NUnit.Framework;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class IndividualTests:UNuitTestBase
    {
        /// <summary>
        /// Built in the constructor and shared by all four tests.
        /// </summary>
        protected IndividualManager manager;

        public IndividualTests()
        {
            manager = new IndividualManager();
        }

        protected Individual CreateNewIndividual()
        {
            Individual individual=new Individual();
            
            individual.FirstName = "Test Test Test ";      
             individual.LastName = "Test Test Test Test T";
             individual.MiddleInitial = "Test Test Te";

             individual.Status = 0;
            EntityManager em = new EntityManager();
            // GetAll(1)[0] throws when no Entity row exists; the calling test then fails through
            // its catch block.
            individual.Entity = em.GetAll(1)[0];

            return individual;
        }

        protected Individual GetFirstIndividual()
        {
            IList<Individual> individuals = manager.GetAll(1);

            if (individuals.Count == 0)
            {
                // Assert.Fail throws, so an empty table ends the test before the index below runs.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }

            return individuals[0];
        }

        #region IndividualTest Test

        /// <summary>
        ///   A test for Create (Individual)
        /// </summary>
        [Test]
        public void Create()
        {


            try
            {
                
                Individual individual = CreateNewIndividual();  
                

                // The test passes when Save returns any non-null identifier.
                object newID = manager.Save(individual);

                Assert.IsNotNull(newID);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        ///   A test for Read (object)
        /// </summary>
        [Test]
        public void Read()
        {


            try
            {
                Individual individual = CreateNewIndividual();                
                manager.Save(individual);

                // Relies on Save having set individual.Id; the record loaded back must equal the
                // saved instance under Assert.AreEqual.
                Individual individualRead = manager.LoadById(individual.Id);

                Assert.AreEqual(individual, individualRead);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        /// <summary>
        ///   A test for Update (object)
        /// </summary>
        [Test]
        public void Update()
        {


            try
            {
                Individual individual = GetFirstIndividual();
               

                // Status is set to 0, and the value reloaded after Update must match it.
                individual.Status = 0;

                manager.Update(individual);

                Individual individualUpdated = manager.LoadById(individual.Id);

                Assert.AreEqual(individual.Status, individualUpdated.Status);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }


        /// <summary>
        ///   A test for Delete (object)
        /// </summary>
        [Test]
        public void Delete()
        {


            try
            {
                Individual individual = GetFirstIndividual();

                manager.Delete(individual);

                // The deleted record's Id is looked up again and the result must be null.
                individual = manager.LoadById(individual.Id);

                Assert.IsNull(individual);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }



        #endregion IndividualTest Test

    }
}
