/*
 * Builds a set of linked master records under one code prefix: a business group, a plant entity
 * under it, a brand, a catalog group, a category and a product line. It also produces standard
 * item DTOs that point at all of them. The constructor has to run first, because NewStdItem and
 * SaveStdItem read the ids of these records.
 */
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// A business group with a plant, and standard items of it saved through StdItemLogic.
    /// </summary>
    public class PdmData
    {
        /// <summary>
        /// These are public fields so that tests can pass the stored ids and entities to the logic
        /// they call.
        /// </summary>
        public Entity Group;
        public Entity Plant;
        public Brand Brand;
        public CatalogGroup Catalog;
        public Category Category;
        public ProductLine Line;

        public PdmData(string code)
        {
            Group = ServiceCall.MakeGroup(code + "-BG");
            Plant = ServiceCall.Make(new Entity { EntityCode = code + "-PL", EntityName = code + " plant", BGEntity = Group });
            Brand = ServiceCall.Make(new Brand { BrandCode = code, BrandName = code, BGEntity = Group });
            Catalog = ServiceCall.Make(new CatalogGroup { CatalogGroupCode = code, CatalogGroupName = code + " catalog" });
            Category = ServiceCall.Make(new Category { CategoryCode = code, CategoryName = code + " category", IsBottom = "Y" });
            // The product line refers to the group and the brand by id, so the brand has to be
            // made before it.
            Line = ServiceCall.Make(new ProductLine { ProdLineCode = code, ProdLineName = code, BGID = Group.Id, BrandID = Brand.Id });
        }

        public StdItemDTO NewStdItem(string code, string umCode)
        {
            // Both BGID and EntityID are set to the group, not the plant, so a saved standard item
            // belongs to the group's own entity.
            return new StdItemDTO
            {
                ItemCode = code, ItemName = code + " name", UMCode = umCode, BrandID = Brand.Id, CatalogGroupID = Catalog.Id,
                CategoryID = Category.Id, BGID = Group.Id, EntityID = Group.Id, ProdLineID = Line.Id, SeasonCode = 2, WaveCode = "W1", UDF1 = "u1"
            };
        }

        public int SaveStdItem(string code, string umCode)
        {
            // Returns the id that StdItemLogic.SaveStdItem gives for the new standard item.
            return ServiceCall.Run(() => StdItemLogic.SaveStdItem(NewStdItem(code, umCode)));
        }
    }
}
