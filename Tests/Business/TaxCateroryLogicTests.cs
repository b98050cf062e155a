/*
 * Runs TaxCateroryLogic's static calls on a business group made by the OrgFixture base, calling
 * Reopen between each set of writes and the reads that check them. A category and an assignment to
 * it are saved, read back by summary, changed, and deleted, assignment first.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// A business group's tax categories, and their assignment to item and partner tax groups.
    /// </summary>
    [TestFixture]
    public class TaxCateroryLogicTests : OrgFixture
    {
        [Test]
        public void TaxCategoryIsAssignedToTaxGroupsAndRemoved()
        {
            int group = NewGroup("B32-G").Id;
            // The group's id is used both as the category's BGID and as the assignment's
            // LegalEntityID, which is why the assignment later reads back with LegalEntityID equal
            // to group.
            TaxCategoryDTO vat = TaxCateroryLogic.SaveOrUpdateTaxCategory(new TaxCategoryDTO { BGID = group, TaxCategoryCode = "VAT", TaxCategoryName = "Value added tax", TaxRate = 0.17m, IsIncludedInPrice = "N" });
            TaxAssignmentDTO assignment = TaxCateroryLogic.SaveOrUpdateTaxAssignment(new TaxAssignmentDTO { TaxCategoryID = vat.Id, LegalEntityID = group, ItemTaxGroupCode = 1, BPTaxGroupCode = 2, Comments = "goods" });
            Reopen();

            Assert.AreEqual(new[] { "VAT" }, TaxCateroryLogic.BindTaxCategory(group).Select(p => p.TaxCategoryCode).ToArray());
            TaxCategoryDTO read = TaxCateroryLogic.GetTaxCategorySummary(PagingOptions.Default, new List<Filter> { Filter.Equal("BGEntity.Id", group) }).Items.Single();
            // The creator stamped on the category is the fixture's UserId.
            Assert.AreEqual(new object[] { 0.17m, UserId }, new object[] { read.TaxRate, read.CreatedUserID });
            TaxAssignmentDTO assigned = TaxCateroryLogic.GetTaxAssignmenSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("TaxCategory.Id", vat.Id) }).Items.Single();
            // The assignment read back carries its category's code as well as its own two tax
            // group codes.
            Assert.AreEqual(new object[] { "VAT", 1, 2, group }, new object[] { assigned.TaxCategoryCode, assigned.ItemTaxGroupCode, assigned.BPTaxGroupCode, assigned.LegalEntityID });

            read.TaxRate = 0.13m;
            TaxCateroryLogic.SaveOrUpdateTaxCategory(read);
            assigned.Comments = "services";
            TaxCateroryLogic.SaveOrUpdateTaxAssignment(assigned);
            Reopen();
            Assert.AreEqual(0.13m, TaxCateroryLogic.LoadTaxCategoryById(vat.Id).TaxRate);
            Assert.AreEqual("services", TaxCateroryLogic.LoadTaxAssignmentById(assignment.Id).Comments);

            // After both deletes the group binds no categories, and no assignment points to the
            // old category id.
            TaxCateroryLogic.DeleteTaxAssignment(new List<int> { assignment.Id });
            TaxCateroryLogic.DeleteTaxCategory(new List<int> { vat.Id });
            Reopen();
            Assert.AreEqual(0, TaxCateroryLogic.BindTaxCategory(group).Count);
            Assert.AreEqual(0, TaxCateroryLogic.GetTaxAssignmenSummary(PagingOptions.Default, new List<Filter> { Filter.Equal("TaxCategory.Id", vat.Id) }).TotalRecordCount);
        }
    }
}
