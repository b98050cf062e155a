/*
 * Runs create, read, update and delete checks for Brand through a BrandManager shared by the
 * fixture. CreateNewBrand fills the code, name, description, the four UDF strings and Status with
 * sample values. It takes its users and BGEntity as the first rows returned by UserManager and
 * EntityManager, so those tables must hold data. Create and Read save a new brand, while Update
 * and Delete operate on the first stored brand. Any exception is caught and turned into
 * Assert.Fail with its full text.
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
    /// Unit tests for Brand.
    /// </summary>
    [TestFixture]
    public class BrandTests : UNuitTestBase
    {
        protected BrandManager manager;

        public BrandTests()
        {
            manager = new BrandManager();
        }

        protected Brand CreateNewBrand()
        {            
            Brand Brand = new Brand();            
                		  
				Brand.BrandCode = "Te";

			
				Brand.BrandName = "Test Test";

			
				Brand.BrandDesc = "Test Test Test Test Test Test Test Test Test Tes";

			
				Brand.UDF1 = "Test Test Test Test ";

			
				Brand.UDF2 = "Test";

			
				Brand.UDF3 = "Test Test Test Test Test Tes";

			
				Brand.UDF4 = "Test Test Test Test T";

			
				Brand.Status = 0;

			

				UserManager userManager = new UserManager();
	            // UpdatedUser is set before CreatedUser here; both come from separate UserManager
	            // calls taking element 0.
	            Brand.UpdatedUser = userManager.GetAll(1)[0];
			

				UserManager userManager1 = new UserManager();
	            Brand.CreatedUser = userManager1.GetAll(1)[0];
			

				Brand.CreatedDate = DateTime.Now;

			

				Brand.UpdatedDate = DateTime.Now;

			

				Brand.Version = null;

			
				EntityManager entityManager = new EntityManager();
	            // BGEntity is the first entity returned, so the entity table must not be empty.
	            Brand.BGEntity = entityManager.GetAll(1)[0];
			
			            return Brand;
        }

        protected Brand GetFirstBrand()
        {
            IList<Brand> list = manager.GetAll(1);
            if (list.Count == 0)
            {
                // Assert.Fail throws, so an empty brand table stops the test here rather than at
                // the index below.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return list[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                Brand Brand = CreateNewBrand();

                object result = manager.Save(Brand);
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
                Brand Brand = CreateNewBrand();                
                manager.Save(Brand);

                Brand Brand2 = manager.GetById(Brand.Id);

                // Equality of the saved and reloaded brand is decided by Brand's own Equals.
                Assert.AreEqual(Brand, Brand2);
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
                Brand Brand = GetFirstBrand();

				Brand.UpdatedDate =  System.DateTime.Now;

				
                manager.Update(Brand);

                Brand Brand2 = manager.GetById(Brand.Id);

                // Only UpdatedDate is compared after the reload, since it is the only field
                // changed.
                Assert.AreEqual(Brand.UpdatedDate, Brand2.UpdatedDate);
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
                Brand Brand = GetFirstBrand();

                manager.Delete(Brand);

                Brand = manager.GetById(Brand.Id);

                // The test expects GetById to return null for the deleted brand's Id.
                Assert.IsNull(Brand);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }      
    }
}
