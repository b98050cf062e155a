/*
 * Runs NUnit create, read, update and delete checks on GlobalCountryCode records through one
 * GlobalCountryCodeManager, which the constructor creates. CreateNewGlobalCountryCode needs no
 * other table, since it only sets string fields and leaves Version null. Create and Read save such
 * an object, and Update and Delete act on the first stored row. Each test reports any exception as
 * a failure with the exception's full text.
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
    public class GlobalCountryCodeTests : UNuitTestBase
    {
        protected GlobalCountryCodeManager manager;
        
        public GlobalCountryCodeTests()
	    {
            manager = new GlobalCountryCodeManager();
	    }
	
	    /// <summary>
	    /// No Id is assigned here; Read later looks the saved object up by whatever Id it carries
	    /// after Save.
	    /// </summary>
	    protected GlobalCountryCode CreateNewGlobalCountryCode()
	    {
		    GlobalCountryCode aGlobalCountryCode = new GlobalCountryCode();
		    aGlobalCountryCode.CountryCode = "T";
		    aGlobalCountryCode.LanguageCode = "Test";
		    aGlobalCountryCode.CountryName = "Test Test ";
		    aGlobalCountryCode.FullName = "Test Test Test Test Test Test Test Test Test Test Test Tes";
		    aGlobalCountryCode.Version = null;
		    return aGlobalCountryCode;
	    }
	
	    protected GlobalCountryCode GetFirstGlobalCountryCode()
	    {
            IList<GlobalCountryCode> list = manager.GetAll(1);
		    // Assert.Fail throws, so on an empty list execution stops before list[0].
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
			    GlobalCountryCode aGlobalCountryCode = CreateNewGlobalCountryCode();
			    object objReturned = manager.Save(aGlobalCountryCode);

                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    // This also catches failed assertions from the try block and reports them again.
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    GlobalCountryCode aGlobalCountryCode = CreateNewGlobalCountryCode();
			    // Passing depends on the Id the object holds after Save and on the type's equality
			    // between the saved object and the one read back.
			    manager.Save(aGlobalCountryCode);
			    // read back saved object
			    GlobalCountryCode objRead = manager.GetById(aGlobalCountryCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aGlobalCountryCode, objRead);		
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
			    GlobalCountryCode objToUpdate = GetFirstGlobalCountryCode();                            
			    // Only FullName is changed and then compared after the read-back.
			    objToUpdate.FullName = "Test Test Test Test Test Test Test Test ";			
                manager.Update(objToUpdate);                                            // perform update
                GlobalCountryCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.FullName, objRead.FullName);		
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
			    GlobalCountryCode objToDelete = GetFirstGlobalCountryCode();                            // get an object to delete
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
