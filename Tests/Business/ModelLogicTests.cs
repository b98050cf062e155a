/*
 * Tests module lookup and per-user home page settings. Modules are read unfiltered or filtered by
 * module and application code. A home setting is saved for a message channel, read back with its
 * display fields and then hidden, and a user with no saved settings gets three default rows.
 */
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// The modules of the application and a user's home page settings (message center channels).
    /// </summary>
    [TestFixture]
    public class ModelLogicTests
    {
        [Test]
        public void ModulesAreAllOrThoseFiltered()
        {
            // A null filter list returns all modules; the one for application ZENSANIA and code IM
            // is expected to carry the name shown.
            Assert.AreEqual("库存管理", ModelLogic.GetModel(null).Items.Single(p => p.ApplicationCode == "ZENSANIA" && p.ModelCode == "IM").ModelName);
            Assert.AreEqual(new[] { "PU" }, ModelLogic.GetModel(new List<Filter> { Filter.Equal("ModuleCode", "PU"), Filter.Equal("ApplicationCode", "ZENSANIA") }).Items.Select(p => p.ModelCode).ToArray());
        }

        [Test]
        public void HomeSettingsOfAUserAreSavedAndChanged()
        {
            int userId = SignedIn.User();
            // The test expects exactly one channel of type 1.
            MsgCenterChannel notices = new MsgCenterChannelManager().GetAll().Single(p => p.MsgCenterChannelType == 1);
            MyHomeSettingLogic.SaveMyHomeSetting(new List<MyHomeSettingDTO> { new MyHomeSettingDTO { UID = userId, MsgCenterChannelID = notices.Id, isShow = true, ColNum = 1, RowNum = 2 } });
            NHibernateSessionManager.Instance.Session.Close();

            MyHomeSettingDTO setting = MyHomeSettingLogic.GetMyHomeSettings(userId).Single();
            // A setting saved with isShow true is expected to read back with IsOn "Y", and its
            // channel name is taken from the channel.
            Assert.AreEqual(new object[] { "公告", "Y", 2 }, new object[] { setting.MsgCenterChannelName, setting.IsOn, setting.RowNum });

            setting.isShow = false;
            MyHomeSettingLogic.SaveMyHomeSetting(new List<MyHomeSettingDTO> { setting });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsFalse(MyHomeSettingLogic.GetMyHomeSettings(userId).Single().isShow);
        }

        [Test]
        public void UserWithoutSettingsGetsTheDefaultOnes()
        {
            User newcomer = new User { UserName = "b9-new" };
            new UserManager().Save(newcomer);

            // The new user has saved nothing, so the three rows come from the defaults; their
            // RowNum values 1, 2 and 3 are sorted before they are compared.
            Assert.AreEqual(new[] { 1, 2, 3 }, MyHomeSettingLogic.GetMyHomeSettings(newcomer.Id).Select(p => p.RowNum).OrderBy(p => p).ToArray());
        }
    }
}
