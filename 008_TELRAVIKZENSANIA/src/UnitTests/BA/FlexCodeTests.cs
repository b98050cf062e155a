/*
 * Runs NUnit create, read, update and delete checks on FlexCode records through one
 * FlexCodeManager, which the constructor builds and all tests share. CreateNewFlexCode fills an
 * unsaved object whose user and entity references are the first rows of the user and entity lists.
 * Create and Read save such an object, while Update and Delete act on the first stored FlexCode.
 * Any exception in a test becomes a failure with the exception's full text.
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
    public class FlexCodeTests : UNuitTestBase
    {
        protected FlexCodeManager manager;
        
        public FlexCodeTests()
	    {
            manager = new FlexCodeManager();
	    }
	
	    protected FlexCode CreateNewFlexCode()
	    {
		    FlexCode aFlexCode = new FlexCode();
		    aFlexCode.DocTypeName = "Test Test Test Test Test Test T";
		    aFlexCode.FieldName = "Test Test Test Test Test Test Test Test Test T";
		    aFlexCode.Comments = "Test Test Test Test Test Test Test Test Test Test Test Test Te";
		    aFlexCode.Separator = "T";
		    aFlexCode.IsAutomation = "T";
		    // Both dates take the clock at the moment the object is built, so each run saves
		    // different values.
		    aFlexCode.UpdatedDate = DateTime.Now;
		    aFlexCode.CreatedDate = DateTime.Now;
		    // The created and updated user are fetched through two separate UserManager instances,
		    // but both take index 0 of GetAll(1). There is no count check, so an empty user or
		    // entity list stops the test before Save.
		    UserManager CreatedUserManagerObj = new UserManager();
		    aFlexCode.CreatedUser = CreatedUserManagerObj.GetAll(1)[0];
		    UserManager UpdatedUserManagerObj = new UserManager();
		    aFlexCode.UpdatedUser = UpdatedUserManagerObj.GetAll(1)[0];
		    aFlexCode.Version = null;
		    EntityManager EntityManagerObj = new EntityManager();
		    aFlexCode.Entity = EntityManagerObj.GetAll(1)[0];
		    return aFlexCode;
	    }
	
	    protected FlexCode GetFirstFlexCode()
	    {
            IList<FlexCode> list = manager.GetAll(1);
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
			    FlexCode aFlexCode = CreateNewFlexCode();
			    object objReturned = manager.Save(aFlexCode);

                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    // Assertion failures raised in the try are caught here too and reported again with
			    // their full text.
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    // Read looks the saved object up by the Id it carries after Save; AreEqual then
			    // uses FlexCode's own equality.
			    FlexCode aFlexCode = CreateNewFlexCode();
			    manager.Save(aFlexCode);
			    // read back saved object
			    FlexCode objRead = manager.GetById(aFlexCode.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aFlexCode, objRead);		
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
			    FlexCode objToUpdate = GetFirstFlexCode();                            
			    // Update checks only CreatedDate, and the new value is the current time, so it
			    // differs on each run.
			    objToUpdate.CreatedDate = DateTime.Now;			
                manager.Update(objToUpdate);                                            // perform update
                FlexCode objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.CreatedDate, objRead.CreatedDate);		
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
			    // Deletes the same first row that Update uses, so later lookups see a different
			    // first row.
			    FlexCode objToDelete = GetFirstFlexCode();                            // get an object to delete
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
