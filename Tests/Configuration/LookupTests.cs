/*
 * Saves a color and reads it through ColorLogic.GetColor(true), then saves a second color.
 * GetColor(false) must still answer without the new color, while GetColor(true) reads the table
 * again and finds it.
 */
using System.Linq;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.Business.Configuration.Color;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Tests.Configuration
{
    /// <summary>
    /// A configuration look-up reads its table once, answers from its cache, and reads again on force.
    /// </summary>
    [TestFixture]
    public class LookupTests
    {
        [Test]
        public void LookupAnswersFromItsCacheUntilForced()
        {
            ColorManager manager = new ColorManager();
            manager.Save(new Color { ColorCode = "C1-BL", ColorName = "Blue" });
            // Passing true forces a read, so the list holds C1-BL whatever an earlier test left
            // cached.
            Assert.AreEqual("Blue", ColorLogic.GetColor(true).Single(p => p.Key == "C1-BL").Value);

            manager.Save(new Color { ColorCode = "C1-GR", ColorName = "Green" });

            Assert.IsFalse(ColorLogic.GetColor(false).Any(p => p.Key == "C1-GR"));
            Assert.AreEqual("Green", ColorLogic.GetColor(true).Single(p => p.Key == "C1-GR").Value);
        }
    }
}
