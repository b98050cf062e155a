/*
 * An NUnit fixture that runs create, read, update and delete tests for CategoryManager against the
 * database. CreateNewCategory builds an unsaved category whose user references come from
 * UserManager. GetFirstCategory supplies an existing row for Update and Delete. Each test wraps
 * its work in a try block whose catch turns any exception, including a failed assertion, into
 * Assert.Fail with the full exception text. Update and Delete both act on whichever row GetAll(1)
 * returns first, so once Delete has run, a later Update works on a different row.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Testing for CategoryManager.
	/// </summary>
	[TestFixture]
	public class CategoryTests : UNuitTestBase
	{
		
		/// <summary>
		/// initialize manager.
		/// </summary>
		protected CategoryManager manager;
		
		/// <summary>
		/// NUnit by default builds one fixture instance, so every test in this class shares this
		/// one manager.
		/// </summary>
		public CategoryTests() {
			manager = new CategoryManager();
		}
		

		
        /// <summary>
        /// create a new category.
        /// </summary>
        /// <returns>a new categpry</returns>
		protected Category CreateNewCategory()
		{
		    Category category = new Category();
		    // Id starts at 0 on the unsaved object, and ParentCategoryID stays null, so no other
		    // category row is needed.
		    category.Id = 0;
		    category.BGID =  37;
			category.CategoryCode =  "Test Test";
			category.CategoryName =  "Test Test Test Test T";
			category.CategoryDesc =  "Test Test " ;
			category.Grade =  23;
			category.IsBottom =  "T";
			category.Status =  0;
			// Both user references are the element at index 0 of two separate
			// UserManager().GetAll(1) calls, so the factory needs at least one user row to exist.
			category.UpdatedUser = new UserManager().GetAll(1)[0];
			category.CreatedUser = new UserManager().GetAll(1)[0];
			category.CreatedDate =  DateTime.Now;
			category.UpdatedDate = DateTime.Now;
			category.Version = null;
			category.ParentCategoryID = null;
            return category;
		}
		
		/// <summary>
        /// Get first category in database
        /// </summary>
        /// <returns>category.</returns>
		protected Category GetFirstCategory()
		{
		    // Only the element at index 0 of the returned list is used.
		    IList<Category> categoryList = manager.GetAll(1);
		    if (categoryList.Count == 0)
		    {
		        // Assert.Fail throws, so on an empty table the return below is never reached.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return categoryList[0];
		}

	    /// <summary>
	    /// Testing create category method
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                Category category = CreateNewCategory();
                object id = manager.Save(category);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing read category method
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                Category category = CreateNewCategory();
                manager.Save(category);
                // The lookup uses the Id the object holds after Save, and AreEqual compares the
                // two objects with Category's own Equals.
                Category entity = manager.GetById(category.Id);
                Assert.AreEqual(category, entity);

               
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
		/// Testing update category method. 
		/// </summary>
        [Test]
		public void Update() {
            try
            {
                Category category = GetFirstCategory();
                category.UpdatedDate = DateTime.Now;
                manager.Update(category);

                Category resultCategory = manager.GetById(category.Id);
                // Passes only if the stored UpdatedDate reads back equal to the value set in
                // memory just before Update.
                Assert.AreEqual(category.UpdatedDate, resultCategory.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/***
		 * Testing delete category method.
		 * */
        [Test]
        public void Delete()
        {
            try
            {
                Category category = GetFirstCategory();
                manager.Delete(category);
                category = manager.GetById(category.Id);
                // The test expects GetById to return null for a removed row; if GetById throws
                // instead, the catch reports that exception as the failure.
                Assert.IsNull(category);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
