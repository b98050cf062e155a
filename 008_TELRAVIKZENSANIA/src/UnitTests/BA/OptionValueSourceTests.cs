/*
 * Checks OptionValueSourceManager's create, read, update and delete on OptionValueSource rows. New
 * sources carry only fixed strings and no links to other records, so Create and Read depend on
 * this table alone. Update rewrites the Description of the first stored source, and Delete removes
 * that source, so the table must already hold a row.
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
    public class OptionValueSourceTests : UNuitTestBase
    {
        /// <summary>
        /// One manager per fixture instance, built in the constructor and shared by the tests.
        /// </summary>
        protected OptionValueSourceManager manager;

        public OptionValueSourceTests()
        {
            manager = new OptionValueSourceManager();
        }

        protected OptionValueSource CreateNewOptionValueSource()
        {
            // An object initializer with no lookups, so building a source never touches another
            // table.
            return new OptionValueSource
            {
                LanguageCode = "Tes",
                OptionName = "Test Test Test",
                OptionValue = "Test Test Tes",
                Description = "Test Test Test Test ",
                Version = null
            };
        }

        protected OptionValueSource GetFirstOptionValueSource()
        {
            IList<OptionValueSource> sources = manager.GetAll(1);
            if (sources.Count == 0)
            {
                // Inside a test's try block this failure is caught and repeated as
                // Assert.Fail(ex.ToString()).
                Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return sources[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                OptionValueSource source = CreateNewOptionValueSource();
                // Passes on any non-null return from Save.
                object result = manager.Save(source);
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
                OptionValueSource source = CreateNewOptionValueSource();
                manager.Save(source);
                // Loads by the Id set on the source after saving and compares the objects through
                // OptionValueSource's Equals.
                OptionValueSource loaded = manager.GetById(source.Id);
                Assert.AreEqual(source, loaded);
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
                OptionValueSource source = GetFirstOptionValueSource();
                // Writes a Description that differs from the builder's, then compares the reloaded
                // value with it.
                source.Description = "Test Test Test Test Test Test Test Test T";
                manager.Update(source);
                OptionValueSource loaded = manager.GetById(source.Id);
                Assert.AreEqual((object)source.Description, (object)loaded.Description);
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
                OptionValueSource source = GetFirstOptionValueSource();
                // Each run deletes the current first row, leaving one fewer for later Update and
                // Delete runs.
                manager.Delete(source);
                source = manager.GetById(source.Id);
                Assert.IsNull(source);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
