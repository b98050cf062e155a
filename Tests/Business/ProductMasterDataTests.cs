/*
 * Runs the product master data logic end to end against the database. Each test creates records
 * through PDMLogic, ThemeLogic or WaveLogic and reads them back through the matching summary or
 * getter, filtered by code or id. It then changes and deletes them, checking each step. Before
 * every test, SignIn signs a user in and, the first time only, saves a group entity whose id the
 * later records carry as BGID. Between a write and the read that checks it, Reopen closes the
 * NHibernate session, so the check does not get objects already held by that session.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Themes, waves and product master data (PDMLogic): brands, themes and waves of a brand, product lines,
    /// price segments, catalog groups, item families with their attributes, material types, std item packages.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class ProductMasterDataTests
    {
        /// <summary>
        /// Id of the group entity saved by SignIn; zero means it is not yet created. NUnit runs all
        /// tests of a fixture on one instance by default, so the group is saved once and every
        /// later test reuses this id.
        /// </summary>
        private int _groupId;

        [SetUp]
        public void SignIn()
        {
            SignedIn.User();
            // This guard keeps the group to one per fixture run; without it each test would save
            // another entity with code B12-BG.
            if (_groupId == 0)
            {
                Entity group = new Entity { EntityCode = "B12-BG", EntityName = "Apparel group" };
                new EntityManager().Save(group);
                _groupId = group.Id;
            }
        }

        /// <summary>
        /// Closing the current session drops the entities it has cached, so the next query shows
        /// what was actually stored rather than the DTO-backed objects still in memory.
        /// </summary>
        private static void Reopen()
        {
            NHibernateSessionManager.Instance.Session.Close();
        }

        /// <summary>
        /// Builds the single equality filter that every summary call in this file takes; for
        /// example, Where("Id", 5) matches only the row whose Id is 5.
        /// </summary>
        private static List<Filter> Where(string name, object value)
        {
            return new List<Filter> { Filter.Equal(name, value) };
        }

        /// <summary>
        /// Adds a brand under the shared group with status 41, then reads it back by code to get
        /// its Id. Single throws if the code matches no row or more than one, so a leftover brand
        /// with the same code fails the caller.
        /// </summary>
        private BrandDTO NewBrand(string code)
        {
            PDMLogic.AddBrandList(new List<BrandDTO> { new BrandDTO { BrandCode = code, BrandName = code, BGID = _groupId, Status = 41 } });
            return PDMLogic.GetBrandSummary(PagingOptions.Default, Where("BrandCode", code)).Single();
        }

        [Test]
        public void BrandIsAddedChangedAndDeleted()
        {
            BrandDTO brand = NewBrand("B12-BRAND");
            Assert.AreEqual(_groupId, brand.BGID);
            // The new brand must show up in ThemeLogic's brand list as well, not only in
            // PDMLogic's summary.
            Assert.IsTrue(ThemeLogic.GetAllBrand().Items.Any(p => p.BrandCode == "B12-BRAND"));

            brand.BrandName = "Summer brand";
            PDMLogic.UpdateBrandList(new List<BrandDTO> { brand });
            // The session is closed after the update so the name is read from storage, not from
            // the updated object in the session.
            Reopen();
            Assert.AreEqual("Summer brand", PDMLogic.GetBrandSummary(PagingOptions.Default, Where("Id", brand.Id)).Single().BrandName);

            PDMLogic.DeleteBrandList(new List<BrandDTO> { brand });
            Reopen();
            Assert.IsEmpty(PDMLogic.GetBrandSummary(PagingOptions.Default, Where("Id", brand.Id)));
        }

        [Test]
        public void ThemeOfABrandIsSavedReadChangedAndRemoved()
        {
            BrandDTO brand = NewBrand("B10-BRAND");
            // Themes are saved through a change set; entries placed in Created are the ones
            // SaveThemes inserts.
            ZENSANIARecords<ThemeDTO> records = new ZENSANIARecords<ThemeDTO>();
            records.Created.Add(new ThemeDTO { ThemeCode = "B10-SEA", ThemeName = "Sea", BGID = _groupId, BrandID = brand.Id });
            ThemeLogic.SaveThemes(records);
            Reopen();
            ThemeDTO sea = ThemeLogic.GetAllThemes(PagingOptions.Default, Where("Brand.Id", brand.Id)).Single();
            Assert.AreEqual("Sea", ThemeLogic.GetThemeById(sea.Id).ThemeName);
            // The same single theme is expected from PDMLogic's summary, filtered through the
            // Brand.Id path to the brand it was saved under.
            Assert.AreEqual(new[] { "B10-SEA" }, PDMLogic.GetThemeSummary(PagingOptions.Default, Where("Brand.Id", brand.Id)).Select(p => p.ThemeCode).ToArray());

            sea.ThemeName = "Ocean";
            ThemeLogic.UpdateThemes(new List<ThemeDTO> { sea });
            Reopen();
            Assert.AreEqual("Ocean", ThemeLogic.GetThemeById(sea.Id).ThemeName);
            // A second theme with the code B10-SEA in the same group and brand must raise
            // DuplicateKeyException instead of being added.
            Assert.Throws<DuplicateKeyException>(() => ThemeLogic.AddThemes(new List<ThemeDTO> { new ThemeDTO { ThemeCode = "B10-SEA", BGID = _groupId, BrandID = brand.Id } }));

            // The session is closed after the failed add because an NHibernate session is not to
            // be used again once it has thrown.
            Reopen();
            ThemeLogic.RemoveThemes(new List<ThemeDTO> { sea });
            Reopen();
            Assert.IsEmpty(ThemeLogic.GetAllThemes(PagingOptions.Default, Where("Brand.Id", brand.Id)));
        }

        [Test]
        public void WaveOfABrandIsSavedChangedAndRemoved()
        {
            BrandDTO brand = NewBrand("B11-BRAND");
            ZENSANIARecords<WaveDTO> records = new ZENSANIARecords<WaveDTO>();
            records.Created.Add(new WaveDTO { WaveCode = "B11-W1", WaveName = "First wave", BGID = _groupId, BrandID = brand.Id });
            WaveLogic.SaveWaves(records);
            Reopen();
            WaveDTO wave = WaveLogic.GetAllWaves(PagingOptions.Default, Where("Brand.Id", brand.Id)).Single();

            // Unlike themes, the wave change goes through the Updated list of a fresh change set
            // passed to the same SaveWaves call used for creating.
            wave.WaveName = "Early wave";
            records = new ZENSANIARecords<WaveDTO>();
            records.Updated.Add(wave);
            WaveLogic.SaveWaves(records);
            Reopen();
            Assert.AreEqual("Early wave", WaveLogic.GetAllWaves(PagingOptions.Default, Where("Id", wave.Id)).Single().WaveName);
            // Reusing the code B11-W1 in the same group and brand must raise
            // DuplicateKeyException.
            Assert.Throws<DuplicateKeyException>(() => WaveLogic.AddWaves(new List<WaveDTO> { new WaveDTO { WaveCode = "B11-W1", BGID = _groupId, BrandID = brand.Id } }));

            // Closed for the same reason as after the failed theme add: the session that threw is
            // not reused.
            Reopen();
            WaveLogic.RemoveWaves(new List<WaveDTO> { wave });
            Reopen();
            Assert.IsEmpty(WaveLogic.GetAllWaves(PagingOptions.Default, Where("Brand.Id", brand.Id)));
        }

        [Test]
        public void ItemFamilyTakesAttributesAndGivesThemBack()
        {
            PDMLogic.AddItemFamilyList(new List<ItemFamilyDTO> { new ItemFamilyDTO { FamilyCode = "B12-TOPS", FamilyName = "Tops" } });
            ItemFamilyDTO tops = PDMLogic.GetItemFamilySummary(PagingOptions.Default, Where("FamilyCode", "B12-TOPS")).Single();
            // Family id 0 is used as the full list of attribute settings; its count is compared
            // later with the details that AddAllDetails creates.
            List<AttrSettingDTO> attributes = PDMLogic.GetAttrSettings(0);
            // Both display names must be among the settings, because the test picks one of them by
            // name below.
            CollectionAssert.IsSubsetOf(new[] { "颜色", "尺码" }, attributes.Select(p => p.AttrDisplayName).ToArray());

            // AddDetails takes the family id and the ids of the attribute settings to link.
            PDMLogic.AddDetails(tops.Id, new List<int> { attributes.Single(p => p.AttrDisplayName == "颜色").Id });
            Reopen();
            Assert.AreEqual(new[] { "颜色" }, PDMLogic.GetAttrSettings(tops.Id).Select(p => p.AttrDisplayName).ToArray());
            // The one attribute linked so far is reported with AttrNo 2.
            Assert.AreEqual(new[] { 2 }, PDMLogic.GetAttrSettingByFamilyId(tops.Id).Select(p => p.AttrNo).Distinct().ToArray());

            PDMLogic.AddAllDetails(tops.Id);
            Reopen();
            List<NewFamilyDetailDTO> details = PDMLogic.GetFamilyDetailById(tops.Id);
            // After AddAllDetails there is exactly one detail per attribute setting, so the
            // attribute linked earlier is not added a second time. Those details cover AttrNo 1
            // and 2.
            Assert.AreEqual(attributes.Count, details.Count);
            Assert.AreEqual(new[] { 1, 2 }, details.Select(p => p.AttrNo).Distinct().OrderBy(p => p).ToArray());

            // Removes every detail with AttrNo 2, including the one linked by AddDetails, which
            // leaves only AttrNo 1.
            PDMLogic.RemoveDetails(tops.Id, details.Where(p => p.AttrNo == 2).Select(p => p.Id).ToList());
            Reopen();
            Assert.AreEqual(new[] { 1 }, PDMLogic.GetFamilyDetailById(tops.Id).Select(p => p.AttrNo).Distinct().ToArray());

            tops.FamilyName = "Shirts and tops";
            PDMLogic.UpdateItemFamilyList(new List<ItemFamilyDTO> { tops });
            // The rename and RemoveAllDetails both run before one Reopen, and both results are
            // checked after it.
            PDMLogic.RemoveAllDetails(tops.Id);
            Reopen();
            Assert.AreEqual("Shirts and tops", PDMLogic.GetItemFamilySummary(PagingOptions.Default, Where("Id", tops.Id)).Single().FamilyName);
            Assert.IsEmpty(PDMLogic.GetFamilyDetailById(tops.Id));

            PDMLogic.DeleteItemFamilyList(new List<ItemFamilyDTO> { tops });
            Reopen();
            Assert.IsEmpty(PDMLogic.GetItemFamilySummary(PagingOptions.Default, Where("Id", tops.Id)));
        }

        [Test]
        public void ProductLinesPriceSegmentsAndPackagesAreKept()
        {
            BrandDTO brand = NewBrand("B12-LINES");
            // The theme gives the product line below a link to the brand; the line itself is given
            // only a ThemeID.
            ThemeLogic.AddThemes(new List<ThemeDTO> { new ThemeDTO { ThemeCode = "B12-CITY", BGID = _groupId, BrandID = brand.Id } });
            int theme = ThemeLogic.GetAllThemes(PagingOptions.Default, Where("ThemeCode", "B12-CITY")).Single().Id;
            PDMLogic.AddProductLineList(new List<ProductLineDTO> { new ProductLineDTO { ProdLineCode = "B12-PL", ProdLineName = "Denim", BGID = _groupId, ThemeID = theme } });
            // A price range of 0 to 99 for the group; the update below lowers its upper bound to
            // 49.
            PDMLogic.AddPriceSegmentList(new List<PriceSegmentDTO> { new PriceSegmentDTO { PriceSegmentName = "B12-LOW", EntityID = _groupId, BGID = _groupId, LowerPrice = 0, HigherPrice = 99 } });
            // 1201 is only the StdItemID the package is looked up by below; ContainerID 7 is later
            // changed to 8.
            PDMLogic.AddStdItemPackage(new List<StdItemPackageDTO> { new StdItemPackageDTO { StdItemID = 1201, ContainerType = 1, ContainerID = 7 } });
            Reopen();

            ProductLineDTO line = PDMLogic.GetProductLineSummary(PagingOptions.Default, Where("ProdLineCode", "B12-PL")).Single();
            // BrandID comes back as the brand of the line's theme, although only ThemeID was set
            // when adding it.
            Assert.AreEqual(brand.Id, line.BrandID);
            PriceSegmentDTO low = PDMLogic.GetPriceSegmentSummary(PagingOptions.Default, Where("PriceSegmentName", "B12-LOW")).Single();
            StdItemPackageDTO package = PDMLogic.GetStdItemPackageSummary(PagingOptions.Default, Where("StdItemID", 1201)).Single();

            line.ProdLineName = "Jeans";
            PDMLogic.UpdateProductLineList(new List<ProductLineDTO> { line });
            low.HigherPrice = 49;
            PDMLogic.UpdatePriceSegmentList(new List<PriceSegmentDTO> { low });
            package.ContainerID = 8;
            PDMLogic.UpdateStdItemPackage(new List<StdItemPackageDTO> { package });
            Reopen();
            Assert.AreEqual("Jeans", PDMLogic.GetProductLineSummary(PagingOptions.Default, Where("Id", line.Id)).Single().ProdLineName);
            // HigherPrice is compared as a decimal, 49m.
            Assert.AreEqual(49m, PDMLogic.GetPriceSegmentSummary(PagingOptions.Default, Where("Id", low.Id)).Single().HigherPrice);
            Assert.AreEqual(8, PDMLogic.GetStdItemPackageSummary(PagingOptions.Default, Where("Id", package.Id)).Single().ContainerID);

            // All three deletions run before one Reopen, so each is checked against storage
            // afterwards.
            PDMLogic.DeleteProductLineList(new List<ProductLineDTO> { line });
            PDMLogic.DeletePriceSegmentList(new List<PriceSegmentDTO> { low });
            PDMLogic.DeleteStdItemPackage(new List<StdItemPackageDTO> { package });
            Reopen();
            Assert.IsEmpty(PDMLogic.GetProductLineSummary(PagingOptions.Default, Where("Id", line.Id)));
            Assert.IsEmpty(PDMLogic.GetPriceSegmentSummary(PagingOptions.Default, Where("Id", low.Id)));
            Assert.IsEmpty(PDMLogic.GetStdItemPackageSummary(PagingOptions.Default, Where("Id", package.Id)));
        }

        [Test]
        public void CatalogGroupBelongsToTheEntityItIsAddedFor()
        {
            // Besides BGID on the DTO, AddCatalogGroupList takes an entity id as a separate
            // argument.
            PDMLogic.AddCatalogGroupList(new List<CatalogGroupDTO> { new CatalogGroupDTO { CatalogGroupCode = "B12-CG", CatalogGroupName = "Spring", BGID = _groupId } }, _groupId);
            Reopen();
            CatalogGroupDTO spring = PDMLogic.GetCatalogGroupSummary(PagingOptions.Default, Where("CatalogGroupCode", "B12-CG")).Single();
            // The stored business object is read through CatalogGroupManager to see its entity
            // links. It must be linked to exactly one entity, the B12-BG group saved by SignIn.
            Assert.AreEqual(new[] { "B12-BG" }, new CatalogGroupManager().GetById(spring.Id).BaEntitys.Select(p => p.EntityCode).ToArray());

            spring.CatalogGroupName = "Spring collection";
            PDMLogic.UpdateCatalogGroupList(new List<CatalogGroupDTO> { spring });
            Reopen();
            Assert.AreEqual("Spring collection", PDMLogic.GetCatalogGroupSummary(PagingOptions.Default, Where("Id", spring.Id)).Single().CatalogGroupName);

            PDMLogic.DeleteCatalogGroupList(new List<CatalogGroupDTO> { spring });
            Reopen();
            Assert.IsEmpty(PDMLogic.GetCatalogGroupSummary(PagingOptions.Default, Where("Id", spring.Id)));
        }

        [Test]
        public void MaterialTypesAreThoseOfTheCurrentLanguage()
        {
            // SetUICulture on the fixture makes en-US the current UI culture. The result is
            // expected to hold only en-US rows, and the two names must be among them.
            List<MaterialTypeDTO> types = PDMLogic.GetMaterialTypeSummary();
            CollectionAssert.IsSubsetOf(new[] { "Finished goods", "Raw material" }, types.Select(p => p.MaterialTypeName).ToArray());
            Assert.IsTrue(types.All(p => p.LanguageCode == "en-US"));
        }
    }
}
