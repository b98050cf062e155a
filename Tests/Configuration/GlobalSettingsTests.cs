/*
 * Saves one task-type dictionary entry with an English and a Chinese name, then closes the session
 * and initialises GlobalSettings against a GlobalSettingsService. The Refresh after Initialize
 * makes the look-ups read their rows again. The test then switches the thread's UI culture to
 * check that the same entry's value follows it, and restores the original culture in finally so
 * later tests keep theirs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.Configuration.Service;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

namespace TELRAVIK.ZENSANIA.Tests.Configuration
{
    /// <summary>
    /// GlobalSettings answers from the GlobalSettings service, in the current culture.
    /// </summary>
    [TestFixture]
    public class GlobalSettingsTests
    {
        [Test]
        public void DictionaryNameIsTheOneOfTheCurrentCulture()
        {
            // The business-object DictionaryType is written out in full because the alias at the
            // top binds DictionaryType to the look-up enum. Setting its Id to the enum's number as
            // a string ties this row to DictionaryType.TaskType.
            var type = new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.DictionaryType { Id = ((int)DictionaryType.TaskType).ToString(), DictionaryTypeName = "Task type" };
            new DictionaryTypeManager().Save(type);
            // DicValue 3 is the key looked up below, and IsDefault_Bool makes this entry the one
            // expected as DefaultItem.
            Dictionary cutting = new Dictionary { DicValue = 3, SeqNumber = 1, IsDefault_Bool = true, Status = (int)StatusValues.Active, DictionaryTypeCoDictionaryType = type };
            new DictionaryManager().Save(cutting);
            new DictionaryLnManager().Save(new DictionaryLn { Dictionary = cutting, LanguageCode = "en-US", DicName = "Cutting" });
            new DictionaryLnManager().Save(new DictionaryLn { Dictionary = cutting, LanguageCode = "zh-CN", DicName = "裁剪" });
            NHibernateSessionManager.Instance.Session.Close();
            GlobalSettings.Initialize(new GlobalSettingsService());
            GlobalSettings.Refresh(); // the 004 look-ups behind the real service cache their rows: read them again
            // Kept so the finally block can put it back; otherwise the zh-CN or en-US culture
            // would carry into later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                Assert.AreEqual("裁剪", GlobalSettings.Dictionary[DictionaryType.TaskType][3].Value);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.AreEqual("Cutting", GlobalSettings.Dictionary[DictionaryType.TaskType][3].Value);
                // DefaultItem is cast to CultureKeyValuePair<int, string> to read its key, which
                // must be the DicValue 3 saved above.
                Assert.AreEqual(3, ((CultureKeyValuePair<int, string>)GlobalSettings.Dictionary[DictionaryType.TaskType].DefaultItem).Key);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
