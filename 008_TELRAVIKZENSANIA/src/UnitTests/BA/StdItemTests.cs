/*
 * NUnit fixture checking create, read, update and delete of StdItem rows through a shared
 * StdItemManager. CreateNewStdItem fills many literal text, number and date fields. It then links
 * the new item to the first existing row of User, Brand, CatalogGroup, Category, Entity,
 * ItemFamily, PriceSegment, ProductLine, SizeGroup and Theme, so each of those tables must hold at
 * least one row before Create or Read can succeed. Update and Delete act on the first stored item
 * from GetFirstStdItem. Each test turns any exception into Assert.Fail with the full exception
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
	public class StdItemTests : TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		protected StdItemManager manager;

		public StdItemTests()
		{
			manager = new StdItemManager();
		}

		protected StdItem CreateNewStdItem()
		{
            StdItem p = new StdItem();
            
            p.ItemCode = "Test Test Test";    // String
            
            p.ItemName = "Test Test Test Test Test Test Test Test Test Test Test Te";    // String
            
            p.ItemSpec = "Test Test Test Test Test T";    // String
            
            p.ItemDesc = "Test Test ";    // String
            
            p.ItemPrimaryDesc = "Test Test ";    // String
            
            p.ItemDetailDesc = "Test Test ";    // String
            
            p.ItemWarranty = "Test Test ";    // String
            
            p.SpecialHandleDesc = "Test Test ";    // String
            
            p.ItemOriginal = "Test Test ";    // String
            
            p.GBItemCode = "Test Test Test Test ";    // String
            
            // ListingYear, PackingType and Revision are nullable but get 0 here, so Create and
            // Read never store a null in these columns.
            p.ListingYear = 0;    // Nullable Int32
            
            // Each date reads DateTime.Now separately, so the four nullable dates and the two
            // audit dates can differ by a few ticks.
            p.DesignDate = DateTime.Now;    // Nullable DateTime
            
            p.ReleaseDate = DateTime.Now;    // Nullable DateTime
            
            p.LaunchDate = DateTime.Now;    // Nullable DateTime
            
            p.DecommisionDate = DateTime.Now;    // Nullable DateTime
            
            p.Comments = "Test Test ";    // String
            
            p.UMCode = "Te";    // String
            
            p.MaterialTypeCode = "Test Test Test Test T";    // String
            
            p.Weight = 1;    // Decimal
            
            p.IsOnetimeMateriel = "T";    // String
            
            p.ItemRoleType = 0;    // Int32
            
            p.ABCCode = "Test Test Test Test Tes";    // String
            
            p.ItemSpellingCode = "Test Test Test Test Test Test ";    // String
            
            p.PackingType = 0;    // Nullable Int32
            
            p.Revision = 0;    // Nullable Int32
            
            UserManager createdUserManager = new UserManager();
            // The creator and the updater are both taken as element [0] of the same GetAll(1)
            // request on separate UserManager instances.
            p.CreatedUser = createdUserManager.GetAll(1)[0];
            
            UserManager updatedUserManager = new UserManager();
            p.UpdatedUser = updatedUserManager.GetAll(1)[0];
            
            
                
                    p.CreatedDate = DateTime.Now;
                
                    p.UpdatedDate = DateTime.Now;
                
            
            p.Version = null;    // Optimistic lock object is set to null by default.
            
            // Each related object is taken as element [0] without a count check; the first empty
            // table among these stops CreateNewStdItem with an index failure, which the calling
            // test reports through its catch.
            BrandManager brandManager = new BrandManager();
            p.Brand = brandManager.GetAll(1)[0];
            
            CatalogGroupManager catalogGroupManager = new CatalogGroupManager();
            p.CatalogGroup = catalogGroupManager.GetAll(1)[0];
            
            CategoryManager categoryManager = new CategoryManager();
            p.Category = categoryManager.GetAll(1)[0];
            
            // Two EntityManager instances make the same GetAll(1) request, so BGEntity and Entity
            // are both set from the first entity row.
            EntityManager bgEntityManager = new EntityManager();
            p.BGEntity = bgEntityManager.GetAll(1)[0];
            
            EntityManager entityManager = new EntityManager();
            p.Entity = entityManager.GetAll(1)[0];
            
            ItemFamilyManager itemFamilyManager = new ItemFamilyManager();
            p.ItemFamily = itemFamilyManager.GetAll(1)[0];
            
            PriceSegmentManager priceSegmentManager = new PriceSegmentManager();
            p.PriceSegment = priceSegmentManager.GetAll(1)[0];
            
            ProductLineManager productLineManager = new ProductLineManager();
            // Makes the same first-row request as ProductLineTests.GetFirstProductLine, so
            // deleting that row in ProductLineTests links this helper to another product line, or
            // makes it fail once the table is empty.
            p.ProductLine = productLineManager.GetAll(1)[0];
            
            // SizeGroup and Theme managers live in the IS namespace, which is not imported here,
            // so their full type names are written out; they follow the same first-row rule.
            TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager sizeGroupManager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager();
            p.SizeGroup = sizeGroupManager.GetAll(1)[0];
            
            TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ThemeManager themeManager = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ThemeManager();
            p.Theme = themeManager.GetAll(1)[0];

			return p;
		}

		protected StdItem GetFirstStdItem()
		{
			IList<StdItem> stditems = manager.GetAll(1);
			// An empty StdItem table becomes a readable Assert.Fail here, which the calling test's
			// catch reports again with its stack trace.
			if (stditems.Count == 0)
			{
				Assert.Fail("All tables must have at least one row for unit tests to succeed.");
			}

			return stditems[0];
		}

		[Test]
		public void Create()
		{
			try
			{
				StdItem p = CreateNewStdItem();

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
				StdItem p = CreateNewStdItem();

				manager.Save(p);
				StdItem p2 = manager.GetById(p.Id);

				// With this many fields, the result depends entirely on how StdItem.Equals defines
				// equality between the saved and reloaded objects.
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
				StdItem p = GetFirstStdItem();

				// Make a change.
				p.UpdatedDate = DateTime.Now;
				// Attempt to save the change.
				manager.Update(p);

				// Assert that the change was saved to the database.
				StdItem p2 = manager.GetById(p.Id);
				// Only UpdatedDate is compared, and it must come back from storage with the same
				// precision as DateTime.Now.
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
                StdItem p = GetFirstStdItem();
                // Deletes a real item, so later runs of Update and Delete work on whichever row is
                // now first.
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
