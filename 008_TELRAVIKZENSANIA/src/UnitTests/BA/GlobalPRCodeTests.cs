/*
 * Runs NUnit create, read, update and delete checks on GlobalPRCode records through one
 * GlobalPRCodeManager, which the constructor builds. CreateNewGlobalPRCode sets a numeric PRCode,
 * two strings and a null Version, and needs no other table. Create and Read save such an object,
 * and Update and Delete act on the first stored row. Each test reports any exception as a failure
 * with its full text.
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
    public class GlobalPRCodeTests : UNuitTestBase
    {
        protected GlobalPRCodeManager manager;
        
        public GlobalPRCodeTests()
	    {
            manager = new GlobalPRCodeManager();
	    }
	
	    /// <summary>
	    /// The object is not saved here, and no Id is set before Save.
	    /// </summary>
	    protected GlobalPRCode CreateNewGlobalPRCode()
	    {
		    GlobalPRCode aGlobalPRCode = new GlobalPRCode();
		    aGlobalPRCode.PRCode = 76;
		    aGlobalPRCode.LanguageCode = "Te";
		    aGlobalPRCode.PRDesc = "Test Test Test Test Test Tes";
		    aGlobalPRCode.Version = null;
		    return aGlobalPRCode;
	    }
	
	    protected GlobalPRCode GetFirstGlobalPRCode()
	    {
            IList<GlobalPRCode> list = manager.GetAll(1);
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
			    GlobalPRCode aGlobalPRCode = CreateNewGlobalPRCode();
			    object objReturned = manager.Save(aGlobalPRCode);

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
			    GlobalPRCode aGlobalPRCode = CreateNewGlobalPRCode();
			    // Read looks the object up by its Id after Save and compares the objects with the
			    // type's equality.
			    manager.Save(aGlobalPRCode);
			    // read back saved object
			    GlobalPRCode objRead = manager.GetById(aGlobalPRCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aGlobalPRCode, objRead);		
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
			    GlobalPRCode objToUpdate = GetFirstGlobalPRCode();                            
			    // Only PRDesc is changed and checked after the read-back.
			    objToUpdate.PRDesc = "Test Test Tes";			
                manager.Update(objToUpdate);                                            // perform update
                GlobalPRCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.PRDesc, objRead.PRDesc);		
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
			    GlobalPRCode objToDelete = GetFirstGlobalPRCode();                            // get an object to delete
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
