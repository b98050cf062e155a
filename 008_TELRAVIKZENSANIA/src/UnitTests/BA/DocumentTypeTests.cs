/*
 * Runs create, read, update and delete tests against DocumentType rows through a
 * DocumentTypeManager that all tests in the fixture share. New objects come from
 * CreateNewDocumentType, which fills fixed field values. Existing rows come from
 * GetFirstDocumentType. Update and Delete depend on at least one stored row. Any exception in a
 * test, including an assertion raised inside a helper, is caught and turned into an NUnit failure
 * carrying the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;


namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class DocumentTypeTests : UNuitTestBase
    {
        protected DocumentTypeManager manager;
        public DocumentTypeTests()
        {
            manager = new DocumentTypeManager();
        }

        /// <summary>
        /// No Id is set here. Read looks the object up by whatever Id it carries after Save
        /// returns.
        /// </summary>
        protected DocumentType CreateNewDocumentType()
        {
            return new DocumentType
            {
                DocTypeCode = 22,
                DocTypeName = "Test Test Test Test",
                Flag = "T",
                DocTypeDesc = "Test T",
                LanguageCode = "Te",
                Version = null
            };
        }

        /// <summary>
        /// Assert.Fail throws an AssertionException. Inside a test's try block, the catch re-raises
        /// it through Assert.Fail with its full text, so the failure still surfaces.
        /// </summary>
        protected DocumentType GetFirstDocumentType()
        {
            IList<DocumentType> Objects = manager.GetAll(1);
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
                DocumentType obj = CreateNewDocumentType();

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
                DocumentType obj = CreateNewDocumentType();

                manager.Save(obj);

                DocumentType objRead = manager.GetById(obj.Id);

                // Passes only if DocumentType's Equals treats the reloaded object as equal to the
                // one just saved.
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
                DocumentType obj = GetFirstDocumentType();

                //Update The Fields
                obj.LanguageCode = "Tes";

                // Stores the changed LanguageCode of an existing row. The read-back below must
                // return "Tes" for the assertion to hold.
                manager.Update(obj);

                DocumentType objRead = manager.GetById(obj.Id);

                Assert.AreEqual(obj.LanguageCode, objRead.LanguageCode);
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
                DocumentType obj = GetFirstDocumentType();
                // Deletes the first row. GetById on that same Id must then return null.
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
