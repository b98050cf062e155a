/*
 * Seeds one table description once for the fixture, with an en-US and a zh-CN description row and
 * two columns that each have only an en-US description. The test then reads that table back
 * through ZENSANIATableLogic: the table list, its language rows filtered by table id, its
 * description for the fixture's en-US UI culture, and its columns sorted by name with their
 * descriptions joined in. Because of the fixture culture, "Colors" rather than the zh-CN row is
 * the expected description.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The description of the database's tables and their columns in the current language.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class ZENSANIATableLogicTests
    {
        /// <summary>
        /// Set by the one-time setup, where the save gives it its Id. The test then uses that Id as
        /// a filter value and as an expected value.
        /// </summary>
        private ZENSANIATable _colors;

        [OneTimeSetUp]
        public void DescribeATable()
        {
            _colors = new ZENSANIATable { TableName = "B19_Color" };
            new ZENSANIATableManager().Save(_colors);
            new ZENSANIATableLnManager().Save(new ZENSANIATableLn { ZENSANIATable = _colors, LanguageCode = "en-US", Description = "Colors" });
            new ZENSANIATableLnManager().Save(new ZENSANIATableLn { ZENSANIATable = _colors, LanguageCode = "zh-CN", Description = "颜色" });
            // Only en-US description rows are written for the columns, so the column descriptions
            // are checked in English only.
            foreach (string name in new[] { "ColorCode", "ColorName" })
            {
                ZENSANIATableColumn column = new ZENSANIATableColumn { ZENSANIATable = _colors, ColumnName = name, ColumnType = "nvarchar", ColumnLength = 50, IsNullable = "N", IsPK = "N" };
                new ZENSANIATableColumnManager().Save(column);
                new ZENSANIATableColumnLnManager().Save(new ZENSANIATableColumnLn { ZENSANIATableColumn = column, LanguageCode = "en-US", Description = name == "ColorCode" ? "Code" : "Name" });
            }
        }

        [Test]
        public void TablesAreDescribedInTheCurrentLanguage()
        {
            Assert.IsTrue(ZENSANIATableLogic.GetTablesInfo().Items.Any(p => p.TableName == "B19_Color"));
            // The language codes are sorted before comparing, so the check does not depend on the
            // order in which the query returns rows.
            Assert.AreEqual(new[] { "en-US", "zh-CN" }, ZENSANIATableLogic.GetTablesLnInfo(PagingOptions.AllRecord, new List<Filter> { Filter.Equal("ZENSANIATable.Id", _colors.Id) }).Items.Select(p => p.LanguageCode).OrderBy(p => p).ToArray());

            // Single throws if the name filter matches no row or more than one, so the table must
            // be saved only once in the database.
            ZENSANIATableDesDTO colors = ZENSANIATableLogic.GetTablesDes(new PagingOptions(), new List<Filter> { Filter.Equal("TableName", "B19_Color") }).Items.Single();
            Assert.AreEqual(new object[] { _colors.Id, "Colors" }, new object[] { colors.ZENSANIATableID, colors.Description });

            PagingOptions byName = new PagingOptions();
            // The expected order at 49 puts ColorName before ColorCode ('N' comes after 'C'), so
            // this sort is descending.
            byName.SortBy.Add(new SortBy("ColumnName", false));
            List<ZENSANIATableAttrDTO> columns = ZENSANIATableLogic.GetTablesAttr(_colors.Id, byName, new List<Filter>()).Items;
            Assert.AreEqual(new[] { "ColorName=Name", "ColorCode=Code" }, columns.Select(p => p.ColumnName + "=" + p.Description).ToArray());
            // After the descending sort, columns[0] is ColorName, and its length, type and key
            // flag are the values saved for it in setup.
            Assert.AreEqual(new object[] { 50d, "nvarchar", "N" }, new object[] { columns[0].ColumnLength, columns[0].ColumnType, columns[0].IsPK });
        }
    }
}
