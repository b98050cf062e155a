/*
 * Runs NUnit create, read, update and delete checks on GlobalIndustryTypeCode records through one
 * GlobalIndustryTypeCodeManager, which the constructor creates. CreateNewGlobalIndustryTypeCode
 * sets only string fields and a null Version, so it needs no lookups in other tables. Create and
 * Read save such an object, and Update and Delete act on the first stored row that
 * GetFirstGlobalIndustryTypeCode returns. Every test converts any exception into a failure that
 * carries the exception's full text.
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
    public class GlobalIndustryTypeCodeTests : UNuitTestBase
    {
        protected GlobalIndustryTypeCodeManager manager;
        
        public GlobalIndustryTypeCodeTests()
	    {
            manager = new GlobalIndustryTypeCodeManager();
	    }
	
	    /// <summary>
	    /// The object stays unsaved until a test calls Save. No Id is set here.
	    /// </summary>
	    protected GlobalIndustryTypeCode CreateNewGlobalIndustryTypeCode()
	    {
		    GlobalIndustryTypeCode aGlobalIndustryTypeCode = new GlobalIndustryTypeCode();
		    aGlobalIndustryTypeCode.IndustryTypeCode = "Test ";
		    aGlobalIndustryTypeCode.LanguageCode = "Test";
		    aGlobalIndustryTypeCode.IndustryTypeName = "Test Test Test ";
		    aGlobalIndustryTypeCode.Version = null;
		    return aGlobalIndustryTypeCode;
	    }
	
	    protected GlobalIndustryTypeCode GetFirstGlobalIndustryTypeCode()
	    {
            IList<GlobalIndustryTypeCode> list = manager.GetAll(1);
		    // Assert.Fail throws, so on an empty list the method stops here and list[0] is never
		    // read.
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
			    GlobalIndustryTypeCode aGlobalIndustryTypeCode = CreateNewGlobalIndustryTypeCode();
			    object objReturned = manager.Save(aGlobalIndustryTypeCode);

                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    // Failed assertions inside the try are exceptions as well, so they land here and
			    // are reported again with their stack trace.
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    GlobalIndustryTypeCode aGlobalIndustryTypeCode = CreateNewGlobalIndustryTypeCode();
			    // Read then looks the object up by the Id it holds after Save, and equality is
			    // decided by the type's own Equals.
			    manager.Save(aGlobalIndustryTypeCode);
			    // read back saved object
			    GlobalIndustryTypeCode objRead = manager.GetById(aGlobalIndustryTypeCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aGlobalIndustryTypeCode, objRead);		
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
			    GlobalIndustryTypeCode objToUpdate = GetFirstGlobalIndustryTypeCode();                            
			    // Only IndustryTypeName is changed and checked after the read-back.
			    objToUpdate.IndustryTypeName = "Test Test Test Test ";			
                manager.Update(objToUpdate);                                            // perform update
                GlobalIndustryTypeCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.IndustryTypeName, objRead.IndustryTypeName);		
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
			    // This deletes the same first row that Update picks, so later lookups return a
			    // different first row.
			    GlobalIndustryTypeCode objToDelete = GetFirstGlobalIndustryTypeCode();                            // get an object to delete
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
