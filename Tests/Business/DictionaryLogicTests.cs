/*
 * Tests entries of dictionary type 156. Changes are handed to SaveDictionary in a ZENSANIARecords
 * holding created, updated and deleted entries, or as a plain list of new entries. An entry is
 * created with an English name, then renamed and given a Chinese name in one update, and finally
 * deleted. A second test shows that a value can be used only once within the type.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Dictionary entries of a dictionary type, named in each language.
    /// </summary>
    [TestFixture]
    public class DictionaryLogicTests
    {
        [SetUp]
        public void SignIn()
        {
            SignedIn.User();
        }

        private static DictionaryDTO Entry(int value)
        {
            // Finds the type-156 entry with the given value, or null when there is none.
            return DictionaryLogic.GetDictionarysByType("156").Items.SingleOrDefault(p => p.DicValue == value);
        }

        /// <summary>
        /// Builds a type-156 entry whose sequence number equals its value, not marked default, with
        /// only an English name.
        /// </summary>
        private static DictionaryDTO NewEntry(int value, string english)
        {
            return new DictionaryDTO
            {
                DictionaryTypeCode = "156", DicValue = value, SeqNumber = value, IsDefault = "N", Status = 41,
                Items = new List<DictionaryLnDTO> { new DictionaryLnDTO { LanguageCode = "en-US", DicName = english } }
            };
        }

        [Test]
        public void EntryIsSavedWithItsNamesChangedAndRemoved()
        {
            // The dictionary type itself must already exist with this stored name.
            Assert.AreEqual("值类型", DictionaryLogic.GetDictionaryTypes().Single(p => p.Id == "156").DictionaryTypeName);
            ZENSANIARecords<DictionaryDTO> records = new ZENSANIARecords<DictionaryDTO>();
            records.Created.Add(NewEntry(71, "Number"));
            DictionaryLogic.SaveDictionary(records);
            NHibernateSessionManager.Instance.Session.Close();
            DictionaryDTO number = Entry(71);
            Assert.AreEqual("Number", number.Items.Single().DicName);

            number.Items.Single().DicName = "Figure";
            // One update both changes the English name and adds a Chinese one.
            number.Items.Add(new DictionaryLnDTO { LanguageCode = "zh-CN", DicName = "数字" });
            records = new ZENSANIARecords<DictionaryDTO>();
            records.Updated.Add(number);
            DictionaryLogic.SaveDictionary(records);
            NHibernateSessionManager.Instance.Session.Close();
            // Language and name are joined and sorted, so the order of the rows does not matter.
            Assert.AreEqual(new[] { "en-US=Figure", "zh-CN=数字" }, Entry(71).Items.Select(p => p.LanguageCode + "=" + p.DicName).OrderBy(p => p).ToArray());

            records = new ZENSANIARecords<DictionaryDTO>();
            // Deleting uses a freshly read entry.
            records.Deleted.Add(Entry(71));
            DictionaryLogic.SaveDictionary(records);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsNull(Entry(71));
        }

        [Test]
        public void ValueIsUniqueInItsType()
        {
            // This overload takes a plain list of new entries.
            DictionaryLogic.SaveDictionary(new List<DictionaryDTO> { NewEntry(72, "Text") });

            // Reusing value 72 in the same type throws DuplicateKeyException, even with another
            // name.
            Assert.Throws<DuplicateKeyException>(() => DictionaryLogic.SaveDictionary(new List<DictionaryDTO> { NewEntry(72, "Words") }));
        }
    }
}
