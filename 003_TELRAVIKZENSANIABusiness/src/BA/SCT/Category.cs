/*
 * Reads, saves, moves and deletes categories arranged as a tree through ParentCategoryID, and
 * keeps each parent's IsBottom flag in step with whether it has children. Every method creates its
 * own CategoryManager. GetCategory maps domain objects to DTOs through CategoryFactory, and
 * DragCategory and DeleteCategory reuse it to count siblings. A parent is set to "N" when a new
 * child is saved under it or a category is dropped onto it. It is set back to "Y" when the
 * category leaving it was its only child, counted before the move or delete is written.
 */
using System.Collections.Generic;
using System.Linq;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;

using TELRAVIK.Framework.Common.Utility;


namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class CategoryLogic
    {
        /// <summary>
        /// 获取类别
        /// </summary>
        /// <creattime>2011-08-14</creattime>
        /// <returns>类别DTO</returns>
        public static List<CategoryDTO> GetCategory(List<TELRAVIK.Framework.Common.Collections.Filter> filters)
        {
            CategoryManager categoryMgr = new CategoryManager();
            // Every Category in the result's Items is converted to a DTO, and ToList makes the
            // conversion run here rather than lazily when the caller enumerates.
            return categoryMgr.GetByCriteria(filters).Items.Select(p => CategoryFactory.ConvertDomainToDTO(p)).ToList<CategoryDTO>();
        }

        /// <summary>
        /// 保存或者更新类别
        /// </summary>
        /// <creattime>2011-08-17</creattime>
        public static void SaveCategory(CategoryDTO categoryDto)
        {
            CategoryManager categoryMgr = new CategoryManager();
            // Only a new category (Id 0) with a parent can flip that parent's flag; saving an
            // existing category never touches any parent.
            if (categoryDto.Id == 0)
            {
                if (categoryDto.ParentCategoryID != null)
                {
                    Category category = categoryMgr.LoadById(categoryDto.ParentCategoryID.Value);
                    // The parent is written only if it was still marked "Y", and it is saved
                    // before the child so that its flag already reads "N" when the child arrives.
                    if (category.IsBottom == "Y")
                    {
                        category.IsBottom = "N";
                        categoryMgr.SaveOrUpdate(category);
                    }
                }
            }
            // The child is built from the DTO and saved after any parent update.
            Category category1 = CategoryFactory.ConvertDTOToDomain(categoryDto);
            categoryMgr.SaveOrUpdate(category1);
        }

        /// <summary>
        /// 拖动类别
        /// </summary>
        /// <creattime>2011-08-18</creattime>
        public static void DragCategory(int dropedId, int targetId)
        {

            CategoryManager categoryMgr = new CategoryManager();
            // The target is about to gain a child, so a "Y" target is turned to "N" first.
            Category targetCategory = categoryMgr.LoadById(targetId);
            if (targetCategory.IsBottom == "Y")
            {
                targetCategory.IsBottom = "N";
                categoryMgr.SaveOrUpdate(targetCategory);
            }

            Category dropedCategory = categoryMgr.LoadById(dropedId);
            // A root category (null parent) has no old parent to update, and dropping a category
            // onto its current parent keeps that parent's child, so both cases skip the sibling
            // check.
            if (dropedCategory.ParentCategoryID != null && dropedCategory.ParentCategoryID.Value != targetId)
            {
                List<CategoryDTO> categories = GetCategory(
           new List<TELRAVIK.Framework.Common.Collections.Filter> { TELRAVIK.Framework.Common.Collections.Filter.Equal("ParentCategoryID", dropedCategory.ParentCategoryID) });
                // The dropped category still points at its old parent in the store, so it is
                // counted too: a count of 1 means it was the only child, and the old parent
                // becomes "Y".
                if (categories.Count == 1)
                {
                    Category category = categoryMgr.LoadById(dropedCategory.ParentCategoryID.Value);
                    category.IsBottom = "Y";
                    categoryMgr.SaveOrUpdate(category);
                }
            }

            // The parent is reassigned only after the sibling query, so that the query still sees
            // the old parent.
            dropedCategory.ParentCategoryID = targetId;
            categoryMgr.SaveOrUpdate(dropedCategory);
        }

        /// <summary>
        /// 删除类别
        /// </summary>
        /// <creattime>2011-08-17</creattime>
        public static void DeleteCategory(int categoryId)
        {
            CategoryManager categoryMgr = new CategoryManager();
            Category category = categoryMgr.LoadById(categoryId);
            if (category.ParentCategoryID != null)
            {
                List<CategoryDTO> categories = GetCategory(
          new List<TELRAVIK.Framework.Common.Collections.Filter> { TELRAVIK.Framework.Common.Collections.Filter.Equal("ParentCategoryID", category.ParentCategoryID) });
                // As in DragCategory, the category itself is included in the count, so 1 means the
                // parent is left with no children once it is gone.
                if (categories.Count == 1)
                {
                    Category parentCategory = categoryMgr.LoadById(category.ParentCategoryID.Value);
                    parentCategory.IsBottom = "Y";
                    categoryMgr.SaveOrUpdate(parentCategory);
                }
            }
            // The delete runs last, after any change to the parent's flag has been saved.
            categoryMgr.Delete(category);
        }

    }
}
