/*
 * Runs NUnit create, read, update and delete checks on GlobalCurrencyCode records through a
 * GlobalCurrencyCodeManager that the constructor creates and all tests share. New objects from
 * CreateNewGlobalCurrencyCode carry only string fields and a null Version. Create and Read save
 * one, while Update and Delete work on the first stored row from GetFirstGlobalCurrencyCode. Any
 * exception, a failed assertion included, ends as a failure holding its full text.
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
    public class GlobalCurrencyCodeTests : UNuitTestBase
    {
        protected GlobalCurrencyCodeManager manager;
        
        public GlobalCurrencyCodeTests()
	    {
            manager = new GlobalCurrencyCodeManager();
	    }
	
	    /// <summary>
	    /// Builds the object without saving it. No Id is set, so Read uses whatever Id the object
	    /// holds after Save.
	    /// </summary>
	    protected GlobalCurrencyCode CreateNewGlobalCurrencyCode()
	    {
		    GlobalCurrencyCode aGlobalCurrencyCode = new GlobalCurrencyCode();
		    aGlobalCurrencyCode.CurrencyCode = "Te";
		    aGlobalCurrencyCode.LanguageCode = "Test";
		    aGlobalCurrencyCode.CurrencyName = "Test Test Test Test";
		    aGlobalCurrencyCode.Version = null;
		    return aGlobalCurrencyCode;
	    }
	
	    protected GlobalCurrencyCode GetFirstGlobalCurrencyCode()
	    {
            IList<GlobalCurrencyCode> list = manager.GetAll(1);
		    // On an empty list Assert.Fail throws, and the method never reaches list[0].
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
			    GlobalCurrencyCode aGlobalCurrencyCode = CreateNewGlobalCurrencyCode();
			    object objReturned = manager.Save(aGlobalCurrencyCode);

                // Only a non-null return from Save is required; its content is not checked.
                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    GlobalCurrencyCode aGlobalCurrencyCode = CreateNewGlobalCurrencyCode();
			    // GetById is called with the Id the object holds after Save, and AreEqual compares
			    // the two objects using the type's equality.
			    manager.Save(aGlobalCurrencyCode);
			    // read back saved object
			    GlobalCurrencyCode objRead = manager.GetById(aGlobalCurrencyCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aGlobalCurrencyCode, objRead);		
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
			    GlobalCurrencyCode objToUpdate = GetFirstGlobalCurrencyCode();                            
			    // Only CurrencyName is changed and then compared.
			    objToUpdate.CurrencyName = "Test Test Test Te";			
                manager.Update(objToUpdate);                                            // perform update
                GlobalCurrencyCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.CurrencyName, objRead.CurrencyName);		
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
			    // The row deleted is the one Update modifies, so the two tests act on shared data.
			    GlobalCurrencyCode objToDelete = GetFirstGlobalCurrencyCode();                            // get an object to delete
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
