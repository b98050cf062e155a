/*
 * Connects ingredient DTOs to the standard-item ingredient manager. Reads run the manager's
 * criteria query and the factory turns the result into DTOs. Saves apply one batch of deleted,
 * created and updated records.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception;
using TELRAVIK.ZENSANIA.Business.Factory.IS;
using TELRAVIK.Framework.Common.Utility;

namespace TELRAVIK.ZENSANIA.Business.BA.PDM
{
    public class IngredientLogic
    {
        public static ZENSANIAList<StdItemIngredientDTO> GetStdItemIngredient(PagingOptions pagingOption, List<Filter> filters)
        {
            StdItemIngredientManager ingredientManager = new StdItemIngredientManager();
            return StdItemIngredientFactory.ConvertDomainToDTO(ingredientManager.GetByCriteria(pagingOption, filters));
        }

        public static void SaveIngredient(ZENSANIARecords<StdItemIngredientDTO> recorders)
        {
            StdItemIngredientManager ingredientManager = new StdItemIngredientManager();
            // Deletions go first and need only the record Ids. Only after that are created and
            // updated records converted to domain objects.
            ingredientManager.Delete(recorders.Deleted.Select(p => p.Id));
            recorders.Created.Select(p => StdItemIngredientFactory.ConvertDTOToDomain(p)).Each(p => ingredientManager.Save(p));
            // Updated records go through the same Save call as created ones, so nothing here tells
            // an insert from an update.
            recorders.Updated.Select(p => StdItemIngredientFactory.ConvertDTOToDomain(p)).Each(p => ingredientManager.Save(p));
        }


    }
}
