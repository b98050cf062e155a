/*
 * Runs create, read, update and delete tests against DictionaryType rows through one
 * DictionaryTypeManager, which the constructor builds and every test in the fixture shares. Create
 * and Read save a new object built by CreateNewDictionaryType. Update and Delete work on the first
 * row that GetFirstDictionaryType fetches, so those two need the table to be non-empty. Each test
 * catches any exception and reports it through Assert.Fail with the exception's full text. The
 * file also declares DictionaryDTO, a data contract holding a key, a default flag, a type, a
 * sequence number and a string map.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    /// <summary>
    /// A data contract serializer reads and writes only the properties marked DataMember, and all
    /// five here are marked.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class DictionaryDTO
    {
        [System.Runtime.Serialization.DataMember]
        public int Key { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool IsDefault { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int Type { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int SeqNumber { get; set; }
        /// <summary>
        /// Holds string-to-string pairs; it stays null unless a caller assigns it, since nothing
        /// here creates the dictionary.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Dictionary<string, string> DicValue { get; set; }
    }

    [TestFixture]
    public class DictionaryTypeTests : UNuitTestBase
    {
        protected DictionaryTypeManager manager;
        public DictionaryTypeTests()
        {
            manager = new DictionaryTypeManager();
        }

        /// <summary>
        /// Builds an unsaved object whose Id is set here rather than left for Save. Every call
        /// therefore yields the same key.
        /// </summary>
        protected DictionaryType CreateNewDictionaryType()
        {
            return new DictionaryType
            {
                Id = "Test Test Te",
                DictionaryTypeName = "Test Test Test Test Test",
                IsSystem = "T",
                Version = null
            };
        }

        /// <summary>
        /// Returns the first element of what GetAll(1) gives back. Assert.Fail throws, so an empty
        /// list never reaches the index below.
        /// </summary>
        protected DictionaryType GetFirstDictionaryType()
        {
            IList<DictionaryType> Objects = manager.GetAll(1);
            if (Objects.Count == 0)
            {
                 Assert.Fail("All tables must have at least one row for unit tests to succeed.");
            }
            return Objects[0];
        }

        [Test]
        public void Create()
        {
            try
            {
                DictionaryType obj = CreateNewDictionaryType();

                object objID = manager.Save(obj);
                Assert.IsNotNull(objID);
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
                DictionaryType obj = CreateNewDictionaryType();

                manager.Save(obj);

                DictionaryType objRead = manager.GetById(obj.Id);

                // Assert.AreEqual compares through Equals. This passes only if DictionaryType
                // equality treats the saved object and the one read back as equal.
                Assert.AreEqual(obj, objRead);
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
                DictionaryType obj = GetFirstDictionaryType();

                //Update The Fields
                obj.IsSystem = "T";

                manager.Update(obj);

                DictionaryType objRead = manager.GetById(obj.Id);

                Assert.AreEqual(obj.IsSystem, objRead.IsSystem);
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
                DictionaryType obj = GetFirstDictionaryType();
                manager.Delete(obj);
                obj = manager.GetById(obj.Id);
                Assert.IsNull(obj);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
        }
    }
}
