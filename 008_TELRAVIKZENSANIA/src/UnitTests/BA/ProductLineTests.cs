/*
 * NUnit fixture that runs create, read, update and delete checks for ProductLine rows against the
 * database through one ProductLineManager. CreateNewProductLine builds an unsaved object whose two
 * user links come from existing User rows. GetFirstProductLine supplies an existing row for Update
 * and Delete. Every test wraps its work in try/catch, so any exception, including an assertion
 * failure thrown inside the try, is reported again through Assert.Fail with the full exception
 * text.
 */
using System;
using System.Collections.Generic;

using NUnit.Framework;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class ProductLineTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		/// <summary>
		/// Created once in the constructor and shared by all four tests and both helpers.
		/// </summary>
		protected ProductLineManager manager;

		public ProductLineTests()
		{
			manager = new ProductLineManager();
		}

		protected ProductLine CreateNewProductLine()
		{
            ProductLine p = new ProductLine();
            
            // Id starts at 0, but Read then looks the row up by p.Id, so it relies on Save writing
            // the stored key back onto this object.
            p.Id = 0;
            
            
            p.BGID = 26;    // Long
            
            p.ProdLineCode = "Test Test Te";    // String
            
            p.ProdLineName = "Test Test Test ";    // String
            
            p.ProdLineDesc = "Test Test ";    // String
            
            p.UMCode = "T";    // String
            
            p.Status = 0;    // Int32
            
            UserManager updatedUserManager = new UserManager();
            // Takes element [0] of GetAll(1) without a count check, so the User table needs at
            // least one row; an empty result makes this lookup fail before anything is saved.
            p.UpdatedUser = updatedUserManager.GetAll(1)[0];
            
            UserManager createdUserManager = new UserManager();
            p.CreatedUser = createdUserManager.GetAll(1)[0];
            
            
                
                    p.CreatedDate = DateTime.Now;
                
                    p.UpdatedDate = DateTime.Now;
                
            
            p.Version = null;
            // Optimistic lock object is set to null by default.

			return p;
		}

		protected ProductLine GetFirstProductLine()
		{
			IList<ProductLine> productlines = manager.GetAll(1);
			// Unlike the creation helper, an empty result becomes a readable Assert.Fail here
			// instead of an index failure.
			if (productlines.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return productlines[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				ProductLine p = CreateNewProductLine();

				Object o = manager.Save(p);
				Assert.IsNotNull(o);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}

		[Test]
		public void Read()
		{
			try
			{
				ProductLine p = CreateNewProductLine();

				manager.Save(p);
				ProductLine p2 = manager.GetById(p.Id);

				// AreEqual compares through ProductLine's own Equals, so the outcome depends on
				// how the business object defines equality.
				Assert.AreEqual(p, p2);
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
				ProductLine p = GetFirstProductLine();

				// Make a change.
				p.UpdatedDate = DateTime.Now;
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				ProductLine p2 = manager.GetById(p.Id);
				// Passes only if the DateTime.Now value survives the save and reload with the same
				// precision.
				Assert.AreEqual(p.UpdatedDate, p2.UpdatedDate);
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
                ProductLine p = GetFirstProductLine();
                // Removes a real row, so the next GetFirstProductLine call, here or in another
                // fixture, sees a different row or none.
                manager.Delete(p);

				p = manager.GetById(p.Id);
				Assert.IsNull(p);
			}
			catch (Exception e)
			{
				Assert.Fail(e.ToString());
			}
		}
	}
}
