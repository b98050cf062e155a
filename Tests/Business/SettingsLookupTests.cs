/*
 * Tests movement types and global units of measure through their Logic classes, called directly
 * rather than through ServiceCall. The UI culture is fixed to en-US and each test signs in first.
 * Units are saved as ZENSANIARecords, whose Created, Updated and Deleted lists tell the save what
 * to do. The session is closed after each save so later reads don't reuse it.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Movement types and units of measure (one row a language).
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class SettingsLookupTests
    {
        [SetUp]
        public void SignIn()
        {
            SignedIn.User();
        }

        [Test]
        public void MovementTypesAreTheFixedOnesInEveryLanguage()
        {
            List<MovementTypeDTO> types = MovementTypeLogic.GetAllMovementTypes();

            // Movement types are read in every language, and each code and language pair must be a
            // single row.
            Assert.AreEqual("报溢", types.Single(p => p.MMTypeCode == 10 && p.LanguageCode == "zh-CN").MMTypeName);
            Assert.AreEqual("O", types.Single(p => p.MMTypeCode == 20 && p.LanguageCode == "en-US").IOFlag);
        }

        private static List<GlobalUMCodeDTO> Units(string code)
        {
            // All rows of one unit code, one for each language.
            return GlobalUMCodeLogic.GetGlobalUMCodes(PagingOptions.AllRecord, new List<Filter> { Filter.Equal("UMCode", code) }).Items;
        }

        [Test]
        public void UnitIsKeptInEachLanguageChangedTogetherAndRemoved()
        {
            ZENSANIARecords<GlobalUMCodeDTO> records = new ZENSANIARecords<GlobalUMCodeDTO>();
            // A single created record is expected to give one row for each language, en-US and
            // zh-CN.
            records.Created.Add(new GlobalUMCodeDTO { UMCode = "B5-BOX", UMName = "Box", UMType = 7, Factor = 12 });
            GlobalUMCodeLogic.SaveGlobalUMCode(records);
            NHibernateSessionManager.Instance.Session.Close();

            Assert.AreEqual(new[] { "en-US", "zh-CN" }, Units("B5-BOX").Select(p => p.LanguageCode).OrderBy(p => p).ToArray());
            Assert.AreEqual("B5-BOX", GlobalUMCodeLogic.GetGlobalUMCodesByType("en-US", 7).Items.Single().UMCode);
            // Looking up by code alone returns the en-US row, which matches the fixture's UI
            // culture.
            Assert.AreEqual("en-US", GlobalUMCodeLogic.GetGlobalUMByCode("B5-BOX").LanguageCode);

            GlobalUMCodeDTO english = Units("B5-BOX").Single(p => p.LanguageCode == "en-US");
            english.UMName = "Case";
            // Only the en-US row is updated, yet the zh-CN row takes the new Factor 24 and IsBase
            // Y while keeping its own name Box. The name is thus kept per language, the other
            // values across languages.
            english.IsDeflaut = true;
            english.Factor = 24;
            records = new ZENSANIARecords<GlobalUMCodeDTO>();
            records.Updated.Add(english);
            GlobalUMCodeLogic.SaveGlobalUMCode(records);
            NHibernateSessionManager.Instance.Session.Close();
            GlobalUMCodeDTO chinese = Units("B5-BOX").Single(p => p.LanguageCode == "zh-CN");
            Assert.AreEqual(new object[] { "Box", "Y", 24m }, new object[] { chinese.UMName, chinese.IsBase, chinese.Factor });
            Assert.AreEqual("Case", Units("B5-BOX").Single(p => p.LanguageCode == "en-US").UMName);

            records = new ZENSANIARecords<GlobalUMCodeDTO>();
            // Deleting just the zh-CN row leaves no row of the code in any language.
            records.Deleted.Add(chinese);
            GlobalUMCodeLogic.SaveGlobalUMCode(records);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsEmpty(Units("B5-BOX"));
        }

        [Test]
        public void UnitCodeThatExistsIsRefused()
        {
            ZENSANIARecords<GlobalUMCodeDTO> records = new ZENSANIARecords<GlobalUMCodeDTO>();
            records.Created.Add(new GlobalUMCodeDTO { UMCode = "B5-PCS", UMName = "Piece" });
            GlobalUMCodeLogic.SaveGlobalUMCode(records);

            // Saving the same created record a second time is refused with the error code
            // MULTI_UMCODE_EXISTED.
            DataDuplicateException refused = Assert.Throws<DataDuplicateException>(() => GlobalUMCodeLogic.SaveGlobalUMCode(records));
            Assert.AreEqual(ExceptionErrorCode.MULTI_UMCODE_EXISTED, refused.ErrorCode);
        }
    }
}
