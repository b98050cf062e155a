/*
 * Runs NUnit create, read, update and delete checks on GlobalLanguageCode records through one
 * GlobalLanguageCodeManager, which the constructor builds and every test shares. New objects get
 * their key and name from CreateNewGlobalLanguageCode. Create and Read save such an object, while
 * Update and Delete act on the first stored row. Each test turns any exception into a failure with
 * the exception's full text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NUnit.Framework;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
    [TestFixture]
    public class GlobalLanguageCodeTests : UNuitTestBase
    {
        protected GlobalLanguageCodeManager manager;
        
        public GlobalLanguageCodeTests()
	    {
            manager = new GlobalLanguageCodeManager();
	    }
	
	    protected GlobalLanguageCode CreateNewGlobalLanguageCode()
	    {
		    GlobalLanguageCode aGlobalLanguageCode = new GlobalLanguageCode();
		    // Id is assigned here rather than left unset, so Read looks up the key "Test"
		    // directly.
		    aGlobalLanguageCode.Id = "Test";
		    aGlobalLanguageCode.LanguageName = "Test Test Test Test T";
		    aGlobalLanguageCode.Version = null;
		    return aGlobalLanguageCode;
	    }
	
	    protected GlobalLanguageCode GetFirstGlobalLanguageCode()
	    {
            IList<GlobalLanguageCode> list = manager.GetAll(1);
		    // Assert.Fail throws, so an empty list never reaches list[0].
		    if (list.Count == 0)
		    {
			    Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return list[0];		
	    }
	
	    [Test]
	    public void Create()
	    {
		    try
		    {
			    GlobalLanguageCode aGlobalLanguageCode = CreateNewGlobalLanguageCode();
			    object objReturned = manager.Save(aGlobalLanguageCode);

                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    // A failed assertion in the try is caught here as well and reported again with its
			    // full text.
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    GlobalLanguageCode aGlobalLanguageCode = CreateNewGlobalLanguageCode();
			    // Read fetches by the Id set in CreateNewGlobalLanguageCode and compares the
			    // objects with the type's equality.
			    manager.Save(aGlobalLanguageCode);
			    // read back saved object
			    GlobalLanguageCode objRead = manager.GetById(aGlobalLanguageCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aGlobalLanguageCode, objRead);		
		    }
		    catch (Exception e)
		    {
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Update()
	    {
		    try
		    {		
			    GlobalLanguageCode objToUpdate = GetFirstGlobalLanguageCode();                            
			    // Only LanguageName is changed and compared.
			    objToUpdate.LanguageName = "Test Test Test Test Test T";			
                manager.Update(objToUpdate);                                            // perform update
                GlobalLanguageCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.LanguageName, objRead.LanguageName);		
		    }
		    catch (Exception e)
		    {
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Delete()
	    {
		    try
		    {
			    // The deleted row is the same first row that Update modifies.
			    GlobalLanguageCode objToDelete = GetFirstGlobalLanguageCode();                            // get an object to delete
			    manager.Delete(objToDelete);                                                // delete it	            
                objToDelete = manager.GetById(objToDelete.Id);                          // attempt to read it back
                Assert.IsNull(objToDelete);                                             // make sure it is deleted
		    }
		    catch (Exception e)
		    {
			    Assert.Fail(e.ToString());
		    }
	    }
    }
}
