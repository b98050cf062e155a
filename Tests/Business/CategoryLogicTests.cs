/*
 * Tests that a category's IsBottom flag follows its children: Y for a leaf, N for a category with
 * children. A parent turns to N when a child is added and back to Y when it loses its last child,
 * whether by a move or by a delete. ByCode reads a category by code and returns null when there is
 * none.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Categories kept as a tree whose leaves are marked bottom.
    /// </summary>
    [TestFixture]
    public class CategoryLogicTests
    {
        private static CategoryDTO ByCode(string code)
        {
            return CategoryLogic.GetCategory(new List<Filter> { Filter.Equal("CategoryCode", code) }).SingleOrDefault();
        }

        private static CategoryDTO Save(string code, int? parentId)
        {
            // Save always sends IsBottom as Y and grade 1; a parent's flag is changed by the
            // logic, not by the caller.
            CategoryLogic.SaveCategory(new CategoryDTO { CategoryCode = code, CategoryName = code, IsBottom = "Y", Grade = 1, Status = 41, ParentCategoryID = parentId });
            return ByCode(code);
        }

        [Test]
        public void ChildMakesItsParentABranchUntilItIsDeletedOrMoved()
        {
            CategoryDTO shoes = Save("B1-SHOES", null);
            CategoryDTO bags = Save("B1-BAGS", null);
            CategoryDTO boots = Save("B1-BOOTS", shoes.Id);

            // Saving boots under shoes turns shoes into a branch.
            Assert.AreEqual("N", ByCode("B1-SHOES").IsBottom);
            Assert.AreEqual(new[] { "B1-BOOTS" }, CategoryLogic.GetCategory(new List<Filter> { Filter.Equal("ParentCategoryID", shoes.Id) }).Select(p => p.CategoryCode).ToArray());

            // Moving boots to bags makes shoes a leaf again and bags a branch.
            CategoryLogic.DragCategory(boots.Id, bags.Id);
            Assert.AreEqual("Y", ByCode("B1-SHOES").IsBottom);
            Assert.AreEqual("N", ByCode("B1-BAGS").IsBottom);
            Assert.AreEqual(bags.Id, ByCode("B1-BOOTS").ParentCategoryID);
            // Moving boots to the parent it already has leaves bags a branch.
            CategoryLogic.DragCategory(boots.Id, bags.Id);
            Assert.AreEqual("N", ByCode("B1-BAGS").IsBottom);

            // Deleting the only child turns bags back into a leaf.
            CategoryLogic.DeleteCategory(boots.Id);
            Assert.IsNull(ByCode("B1-BOOTS"));
            Assert.AreEqual("Y", ByCode("B1-BAGS").IsBottom);
        }
    }
}
