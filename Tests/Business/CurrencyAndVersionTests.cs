/*
 * Checks that currencies are listed with a row per language and that every row carries a version.
 * It also checks that VersionControllerLogic gives a changed version string only for the record
 * that changed. The version test reads versions of two new colors by entity name "Color" and id,
 * renames one, then compares each version with the one read before.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.Common;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.IS.SCT;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Currencies and the version stamps by which a client sees that records changed.
    /// </summary>
    [TestFixture]
    public class CurrencyAndVersionTests
    {
        [Test]
        public void CurrenciesAreNamedInEachLanguage()
        {
            // IsSubsetOf lets other currencies exist beside these three.
            CollectionAssert.IsSubsetOf(new[] { "CNY", "EUR", "USD" }, GlobalCurrencyLogic.GetAllCurrency().Items.Select(p => p.CurrencyCode).ToArray());
            // Single requires exactly one row for CNY in zh-CN.
            Assert.AreEqual("人民币", GlobalCurrencyLogic.GetAllCurrency().Items.Single(p => p.CurrencyCode == "CNY" && p.LanguageCode == "zh-CN").CurrencyName);
            Assert.That(GlobalCurrencyLogic.GetAllCurrency().Items.Select(p => p.Version), Has.None.Null);
        }

        [Test]
        public void VersionChangesWhenTheRecordChanges()
        {
            SignedIn.User();
            ColorLogic.AddColors(new List<ColorDTO> { new ColorDTO { ColorCode = "B21-TEAL", ColorName = "Teal" }, new ColorDTO { ColorCode = "B21-JADE", ColorName = "Jade" } });
            NHibernateSessionManager.Instance.Session.Close();
            List<ColorDTO> colors = ColorLogic.GetColorsByFilter(new List<Filter> { Filter.Like("ColorCode", "B21-") });
            // GetVersion maps each given id to its version string.
            Dictionary<int, string> before = VersionControllerLogic.GetVersion("Color", colors.Select(p => p.Id).ToList());
            // The two colors are expected to have two different non-null versions.
            Assert.AreEqual(2, before.Values.Distinct().Count(p => p != null));

            ColorDTO teal = colors.Single(p => p.ColorCode == "B21-TEAL");
            teal.ColorName = "Dark teal";
            ColorLogic.UpdateColors(new List<ColorDTO> { teal });
            NHibernateSessionManager.Instance.Session.Close();

            // Renaming teal changes its version, while jade, which was not touched, keeps its own.
            Assert.AreNotEqual(before[teal.Id], VersionControllerLogic.GetVersion("Color", teal.Id)[teal.Id]);
            int jade = colors.Single(p => p.ColorCode == "B21-JADE").Id;
            Assert.AreEqual(before[jade], VersionControllerLogic.GetVersion("Color", jade)[jade]);
        }
    }
}
