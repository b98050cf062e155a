using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The ingredients of a standard item, created, changed and deleted in one save.
    /// </summary>
    [TestFixture]
    public class IngredientLogicTests
    {
        /// <summary>
        /// Sorting by Ingredient gives the Cotton, Elastane order the assertions expect.
        /// </summary>
        private static List<StdItemIngredientDTO> Ingredients(int stdItemId)
        {
            PagingOptions paging = new PagingOptions { SortBy = new List<SortBy> { new SortBy("Ingredient", true) } };
            return ServiceCall.Run(() => IngredientLogic.GetStdItemIngredient(paging, new List<Filter> { Filter.Equal("StdItemID", stdItemId) })).Items;
        }

        [Test]
        public void IngredientsAreCreatedChangedAndDeletedInOneSave()
        {
            int id = new PdmData("B38").SaveStdItem("B38-TEE", "PCS");
            // Created, Updated and Deleted lines are all applied by one SaveIngredient call.
            ZENSANIARecords<StdItemIngredientDTO> records = new ZENSANIARecords<StdItemIngredientDTO>();
            records.Created.Add(new StdItemIngredientDTO { StdItemID = id, Ingredient = "Cotton", Percentage = "95%" });
            records.Created.Add(new StdItemIngredientDTO { StdItemID = id, Ingredient = "Elastane", Percentage = "5%" });
            ServiceCall.Run(() => IngredientLogic.SaveIngredient(records));
            List<StdItemIngredientDTO> saved = Ingredients(id);
            Assert.AreEqual(new[] { "Cotton 95%", "Elastane 5%" }, saved.Select(p => p.Ingredient + " " + p.Percentage).ToArray());

            // A fresh set, so the two created lines are not inserted a second time.
            records = new ZENSANIARecords<StdItemIngredientDTO>();
            saved[0].Percentage = "100%";
            records.Updated.Add(saved[0]);
            records.Deleted.Add(saved[1]);
            ServiceCall.Run(() => IngredientLogic.SaveIngredient(records));
            Assert.AreEqual(new[] { "Cotton 100%" }, Ingredients(id).Select(p => p.Ingredient + " " + p.Percentage).ToArray());
        }
    }
}
