/*
 * Runs NUnit create, read, update and delete checks on GlobalPCCode records through one
 * GlobalPCCodeManager, which the constructor creates and all tests share. Apart from the numeric
 * PCCode, CreateNewGlobalPCCode sets only strings and a null Version. Create and Read save such an
 * object, while Update and Delete act on the first stored row. Any exception becomes a failure
 * holding its full text.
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
    public class GlobalPCCodeTests : UNuitTestBase
    {
        protected GlobalPCCodeManager manager;
        
        public GlobalPCCodeTests()
	    {
            manager = new GlobalPCCodeManager();
	    }
	
	    /// <summary>
	    /// Builds the object without saving it. No Id is set, so Read uses whatever Id the object
	    /// carries after Save.
	    /// </summary>
	    protected GlobalPCCode CreateNewGlobalPCCode()
	    {
		    GlobalPCCode aGlobalPCCode = new GlobalPCCode();
		    aGlobalPCCode.PCCode = 73;
		    aGlobalPCCode.LanguageCode = "T";
		    aGlobalPCCode.PCDesc = "Test Test Test Test Test Test Test Test Test Test Te";
		    aGlobalPCCode.Version = null;
		    return aGlobalPCCode;
	    }
	
	    protected GlobalPCCode GetFirstGlobalPCCode()
	    {
            IList<GlobalPCCode> list = manager.GetAll(1);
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
			    GlobalPCCode aGlobalPCCode = CreateNewGlobalPCCode();
			    object objReturned = manager.Save(aGlobalPCCode);

                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    // Failed assertions inside the try are caught here too and reported again.
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    GlobalPCCode aGlobalPCCode = CreateNewGlobalPCCode();
			    // GetById uses the object's Id after Save, and AreEqual relies on the type's
			    // equality.
			    manager.Save(aGlobalPCCode);
			    // read back saved object
			    GlobalPCCode objRead = manager.GetById(aGlobalPCCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aGlobalPCCode, objRead);		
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
			    GlobalPCCode objToUpdate = GetFirstGlobalPCCode();                            
			    // Only PCDesc is changed and then compared.
			    objToUpdate.PCDesc = "Test Test Test Test Test Test Test Test Test Test";			
                manager.Update(objToUpdate);                                            // perform update
                GlobalPCCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.PCDesc, objRead.PCDesc);		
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
			    // This removes the same first row that Update uses.
			    GlobalPCCode objToDelete = GetFirstGlobalPCCode();                            // get an object to delete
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
