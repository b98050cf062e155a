/*
 * Tests colors and color groups. Colors are added, paged by a code pattern, renamed and removed.
 * Adding a code that is already used fails. A group is added, given colors, renamed and removed,
 * and its colors outlive it. The helpers read a color or group by code, giving null when there is
 * none. Each write is followed by a session close, so the checks read stored state.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.IS.SCT;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Color groups and colors.
    /// </summary>
    [TestFixture]
    public class ColorLogicTests
    {
        [SetUp]
        public void SignIn()
        {
            // Signs in before each test; the returned value is not used here.
            SignedIn.User();
        }

        /// <summary>
        /// SingleOrDefault gives null when no color has the code and throws if more than one has
        /// it.
        /// </summary>
        private static ColorDTO Color(string code)
        {
            return ColorLogic.GetColorsByFilter(new List<Filter> { Filter.Equal("ColorCode", code) }).SingleOrDefault();
        }

        private static ColorGroupDTO Group(string code)
        {
            return ColorGroupLogic.GetColorGroupsByFilter(new List<Filter> { Filter.Equal("ColorGroupCode", code) }).SingleOrDefault();
        }

        /// <summary>
        /// Loads the group entity through its manager and returns its color codes, sorted so the
        /// collection's own order does not matter.
        /// </summary>
        private static string[] ColorsOf(int groupId)
        {
            return new ColorGroupManager().GetById(groupId).IsColors.Select(p => p.ColorCode).OrderBy(p => p).ToArray();
        }

        [Test]
        public void ColorIsAddedFoundChangedAndRemoved()
        {
            // Only Red has a series code; Rose is saved without one.
            ColorLogic.AddColors(new List<ColorDTO> { new ColorDTO { ColorCode = "B3-RED", ColorName = "Red", ColorSeriesCode = 1 }, new ColorDTO { ColorCode = "B3-ROSE", ColorName = "Rose" } });
            NHibernateSessionManager.Instance.Session.Close();
            // Both codes begin with B3-R. With one item per page and the false sort flag, the
            // first page is expected to hold only B3-ROSE, the later code.
            PagingOptions paging = new PagingOptions { PageNumber = 1, PageSize = 1 };
            paging.SortBy.Add(new SortBy("ColorCode", false));
            Assert.AreEqual(new[] { "B3-ROSE" }, ColorLogic.GetAllColors(paging, new List<Filter> { Filter.Like("ColorCode", "B3-R") }).Select(p => p.ColorCode).ToArray());

            ColorDTO red = Color("B3-RED");
            red.ColorName = "Scarlet";
            ColorLogic.UpdateColors(new List<ColorDTO> { red });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual("Scarlet", Color("B3-RED").ColorName);

            ColorLogic.RemoveColors(new List<ColorDTO> { Color("B3-RED") });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsNull(Color("B3-RED"));
        }

        [Test]
        public void ColorCodeIsUnique()
        {
            ColorLogic.AddColors(new List<ColorDTO> { new ColorDTO { ColorCode = "B3-ONCE", ColorName = "Once" } });
            // A second color with an existing code throws DuplicateKeyException, even with a
            // different name.
            Assert.Throws<DuplicateKeyException>(() => ColorLogic.AddColors(new List<ColorDTO> { new ColorDTO { ColorCode = "B3-ONCE", ColorName = "Twice" } }));
        }

        [Test]
        public void GroupIsKeptWithItsColors()
        {
            // These colors have codes only; no names are needed to add them.
            ColorLogic.AddColors(new List<ColorDTO> { new ColorDTO { ColorCode = "B2-NAVY" }, new ColorDTO { ColorCode = "B2-SKY" } });
            ColorGroupLogic.AddColorGroups(new List<ColorGroupDTO> { new ColorGroupDTO { ColorGroupCode = "B2-BLUES", ColorGroupName = "Blues" } });
            NHibernateSessionManager.Instance.Session.Close();
            ColorGroupDTO blues = Group("B2-BLUES");
            Assert.AreEqual(new[] { "Blues" }, ColorGroupLogic.GetAllColorGroups(new PagingOptions(), new List<Filter> { Filter.Equal("Id", blues.Id) }).Select(p => p.ColorGroupName).ToArray());

            // Colors are added to a group by their ids; the group is left with both.
            ColorGroupLogic.AddColorsToGroup(blues.Id, new List<int> { Color("B2-NAVY").Id, Color("B2-SKY").Id });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(new[] { "B2-NAVY", "B2-SKY" }, ColorsOf(blues.Id));

            // Removing one color id from the group leaves the other.
            ColorGroupLogic.RemoveColorsForGroup(blues.Id, new List<int> { Color("B2-NAVY").Id });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(new[] { "B2-SKY" }, ColorsOf(blues.Id));

            blues.ColorGroupName = "Navy and sky";
            ColorGroupLogic.UpdateColorGroups(new List<ColorGroupDTO> { blues });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual("Navy and sky", Group("B2-BLUES").ColorGroupName);

            // Removing the group leaves its remaining color in place.
            ColorGroupLogic.RemoveColorGroups(new List<ColorGroupDTO> { Group("B2-BLUES") });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsNull(Group("B2-BLUES"));
            Assert.IsNotNull(Color("B2-SKY"));
        }
    }
}
