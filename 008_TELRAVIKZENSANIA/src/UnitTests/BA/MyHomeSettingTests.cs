/*
 * Round-trips MyHomeSetting records through MyHomeSettingManager against stored data. Create saves
 * a newly built setting. Read saves one and reloads it by Id. Update edits the first stored row
 * and reloads it. Delete removes the first stored row and expects a lookup to return null. New
 * settings take their channel and user from the first rows of other tables, and Update and Delete
 * work on rows already stored, so those tables must hold data before the fixture runs.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    using System;
    using System.Collections.Generic;
    using NUnit.Framework;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	using TELRAVIK.Framework.DataAccess;

    [TestFixture]
    public class MyHomeSettingTests : UNuitTestBase
    {
        /// <summary>
        /// Created once in the constructor and shared by every test in this fixture instance.
        /// </summary>
        protected MyHomeSettingManager manager;

        public MyHomeSettingTests()
        {
            manager = new MyHomeSettingManager();
        }

        /// <summary>
        /// Builds an unsaved setting with the on flag "T" at grid position zero, zero.
        /// </summary>
        protected MyHomeSetting CreateNewMyHomeSetting()
        {
            MyHomeSetting setting = new MyHomeSetting();
            setting.IsOn = "T";
            setting.ColNum = 0;
            setting.RowNum = 0;
            setting.Version = null;
            MsgCenterChannelManager channelManager = new MsgCenterChannelManager();
            // GetAll(1)[0] takes the first element of the returned list, so building a setting
            // needs at least one channel row and one user row already stored.
            setting.MsgCenterChannel = channelManager.GetAll(1)[0];
            UserManager userManager = new UserManager();
            setting.UUser = userManager.GetAll(1)[0];
            return setting;
        }

        protected MyHomeSetting GetFirstMyHomeSetting()
        {
            IList<MyHomeSetting> settings = manager.GetAll(1);
            if (settings.Count == 0)
            {
                // This runs inside the tests' try blocks, so its AssertionException is caught
                // there and reported again through Assert.Fail(ex.ToString()), stack trace
                // included.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return settings[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                MyHomeSetting setting = CreateNewMyHomeSetting();
                // Any exception from building or saving, including a failed assertion, reaches the
                // catch and becomes a failure carrying the full exception text.
                object result = manager.Save(setting);
                Assert.IsNotNull(result);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Read()
        {
            try
            {
                MyHomeSetting setting = CreateNewMyHomeSetting();
                manager.Save(setting);
                // Looks the setting up by the Id it carries after Save, and the comparison uses
                // whatever Equals MyHomeSetting defines.
                MyHomeSetting loaded = manager.GetById(setting.Id);
                Assert.AreEqual(setting, loaded);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Update()
        {
            try
            {
                MyHomeSetting setting = GetFirstMyHomeSetting();
                // Sets the same value the builder uses; the reload shows whether the stored row
                // carries it after Update.
                setting.RowNum = 0;
                manager.Update(setting);
                MyHomeSetting loaded = manager.GetById(setting.Id);
                Assert.AreEqual(setting.RowNum, loaded.RowNum);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }

        [Test]
        public void Delete()
        {
            try
            {
                MyHomeSetting setting = GetFirstMyHomeSetting();
                // Removes a real row on every run, so repeated runs use up this table's stored
                // rows.
                manager.Delete(setting);
                setting = manager.GetById(setting.Id);
                Assert.IsNull(setting);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
