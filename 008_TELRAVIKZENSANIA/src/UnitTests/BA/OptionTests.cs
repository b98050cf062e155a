/*
 * Exercises OptionManager's save, load, update and delete on Option records against stored data.
 * Each new option is filled with fixed text and flags and takes its creating user, updating user
 * and Entity from the first rows of the user and entity tables. Create and Read persist such new
 * options. Update and Delete act on the first stored option. So the user, entity and option tables
 * all need at least one row before the tests run, and Delete removes one of them on every run.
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
    public class OptionTests : UNuitTestBase
    {
        /// <summary>
        /// Set in the constructor; all four tests in this fixture instance call through this one
        /// manager.
        /// </summary>
        protected OptionManager manager;

        public OptionTests()
        {
            manager = new OptionManager();
        }

        /// <summary>
        /// Gives the option two separate UserManager lookups, but both take the first user row, so
        /// CreatedUser and UpdatedUser end up as the same stored user.
        /// </summary>
        protected Option CreateNewOption()
        {
            Option option = new Option();
            option.OptionType = "Test T";
            option.OptionName = "Tes";
            option.RW = "T";
            option.IsRequired = "T";
            option.OptionLevel = 0;
            option.OptionValueType = 0;
            option.DefaultValue = "Test Test Test Test Tes";
            option.Descriptions = "Test Test Test Test Test Test ";
            option.OptionValue = "Test Te";
            UserManager createdUserManager = new UserManager();
            option.CreatedUser = createdUserManager.GetAll(1)[0];
            UserManager updatedUserManager = new UserManager();
            option.UpdatedUser = updatedUserManager.GetAll(1)[0];
            // Two separate DateTime.Now reads, so the created and updated stamps can differ by a
            // few ticks.
            option.CreatedDate = DateTime.Now;
            option.UpdatedDate = DateTime.Now;
            option.Version = null;
            EntityManager entityManager = new EntityManager();
            // The option's Entity is the first row of the entity table, so an empty entity table
            // stops the builder.
            option.Entity = entityManager.GetAll(1)[0];
            return option;
        }

        protected Option GetFirstOption()
        {
            IList<Option> options = manager.GetAll(1);
            if (options.Count == 0)
            {
                // Raised inside the caller's try block, so the catch below wraps it into a second
                // failure that includes this message.
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return options[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                Option option = CreateNewOption();
                // Passes when Save returns any non-null value; the value itself is not inspected.
                object result = manager.Save(option);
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
                Option option = CreateNewOption();
                manager.Save(option);
                Option loaded = manager.GetById(option.Id);
                // Equality of the saved and reloaded objects is decided by Option's own Equals.
                Assert.AreEqual(option, loaded);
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
                Option option = GetFirstOption();
                // Stamps a new UpdatedDate so the reload can show whether Update wrote it back.
                option.UpdatedDate = DateTime.Now;
                manager.Update(option);
                Option loaded = manager.GetById(option.Id);
                // The object casts make NUnit compare the two boxed DateTime values with plain
                // equality.
                Assert.AreEqual((object)option.UpdatedDate, (object)loaded.UpdatedDate);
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
                Option option = GetFirstOption();
                // Deletes the first option, and the null check after GetById is what confirms the
                // row is gone.
                manager.Delete(option);
                option = manager.GetById(option.Id);
                Assert.IsNull(option);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
