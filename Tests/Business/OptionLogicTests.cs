/*
 * Tests options stored per entity. An option is saved, changed, copied to a second entity and
 * deleted. Lookups by name fall back from an entity to its business group, and option value
 * descriptions follow the UI culture set on the fixture. Each test signs in first, and closing the
 * session makes the reads come from the database.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Options of an entity, its business group or the whole system, and the values an option may take.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class OptionLogicTests
    {
        [SetUp]
        public void SignIn()
        {
            SignedIn.User();
        }

        private static int NewEntity(string code)
        {
            Entity entity = new Entity { EntityCode = code, EntityName = code };
            new EntityManager().Save(entity);
            return entity.Id;
        }

        /// <summary>
        /// Lists every option whose Entity.Id is the given entity.
        /// </summary>
        private static List<OptionDTO> OptionsOf(int entityId)
        {
            return OptionLogic.GetSCTOptions(PagingOptions.Default, new List<Filter> { Filter.Equal("Entity.Id", entityId) }).Items;
        }

        [Test]
        public void OptionIsSavedChangedCopiedAndDeleted()
        {
            int shop = NewEntity("B6-SHOP");
            OptionLogic.SaveSCTOptions(new List<OptionDTO> { new OptionDTO { EntityID = shop, OptionName = "LOT_CONTROL", OptionValue = "Y", OptionLevel = 3 } });
            NHibernateSessionManager.Instance.Session.Close();
            OptionDTO saved = OptionsOf(shop).Single();
            // SignedIn.User() returns the signed-in user's Id, which the save is expected to
            // record as CreatedUserID.
            Assert.AreEqual(SignedIn.User(), saved.CreatedUserID);

            saved.OptionValue = "N";
            OptionLogic.SaveSCTOptions(new List<OptionDTO> { saved });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual("N", OptionsOf(shop).Single().OptionValue);

            int copy = NewEntity("B6-COPY");
            // Copies every option that matches the filter, here those of the shop, onto the new
            // entity with their current values.
            OptionLogic.CopyOptions(copy, new List<Filter> { Filter.Equal("Entity.Id", shop) });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(new[] { "LOT_CONTROL=N" }, OptionsOf(copy).Select(p => p.OptionName + "=" + p.OptionValue).ToArray());

            OptionLogic.DeleteOptionsByEntityID(shop);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsEmpty(OptionsOf(shop));
            // Deleting the shop's options leaves the copied one in place.
            Assert.AreEqual(1, OptionsOf(copy).Count);
        }

        [Test]
        public void EntityOptionComesBeforeItsBusinessGroups()
        {
            int group = NewEntity("B6-BG");
            int plant = NewEntity("B6-PLANT");
            OptionLogic.SaveSCTOptions(new List<OptionDTO> { new OptionDTO { EntityID = group, OptionName = "INSPECTION_MANAGEMENT", OptionValue = "Y" } });

            // Only the group has the option, so the lookup for the plant falls back to the group's
            // row.
            Assert.AreEqual(group, OptionLogic.GetSCTOptionByName("INSPECTION_MANAGEMENT", plant, group, ZENSANIAConst.Option_Level.Entity).EntityID);

            OptionLogic.SaveSCTOptions(new List<OptionDTO> { new OptionDTO { EntityID = plant, OptionName = "INSPECTION_MANAGEMENT", OptionValue = "N" } });
            // Once the plant has its own value, that value wins over the group's Y.
            Assert.AreEqual("N", OptionLogic.GetSCTOptionByName("INSPECTION_MANAGEMENT", plant, group, ZENSANIAConst.Option_Level.Entity).OptionValue);
            // A name that no option has gives null.
            Assert.IsNull(OptionLogic.GetSCTOptionByName("B6-NO-SUCH-OPTION", plant, group, ZENSANIAConst.Option_Level.Entity));
        }

        [Test]
        public void OptionValuesAreThoseOfTheCurrentLanguage()
        {
            // The descriptions come in the language of the en-US UI culture and are sorted before
            // they are compared.
            Assert.AreEqual(new[] { "N: No lot control", "Y: Lot controlled" },
                OptionValueSourceLogic.GetOptionValueSource("LOT_CONTROL").Items.Select(p => p.Description).OrderBy(p => p).ToArray());
        }
    }
}
