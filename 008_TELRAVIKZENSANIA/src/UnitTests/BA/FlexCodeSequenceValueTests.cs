/*
 * Runs NUnit create, read, update and delete checks on FlexCodeSequenceValue records through one
 * FlexCodeSequenceValueManager, which the constructor builds and all four tests share. Create and
 * Read save a new object from CreateNewFlexCodeSequenceValue. Update and Delete act on the first
 * stored row that GetFirstFlexCodeSequenceValue returns. Every test turns any exception into a
 * failure that carries the exception's full text.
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
    public class FlexCodeSequenceValueTests : UNuitTestBase
    {
        protected FlexCodeSequenceValueManager manager;
        
        public FlexCodeSequenceValueTests()
	    {
            manager = new FlexCodeSequenceValueManager();
	    }
	
	    /// <summary>
	    /// Builds the object in memory only; nothing is saved here. Entity and FlexCodeSequence
	    /// come from index 0 of the other managers' GetAll(1) lists with no count check, so an
	    /// empty table there stops the test before Save is reached.
	    /// </summary>
	    protected FlexCodeSequenceValue CreateNewFlexCodeSequenceValue()
	    {
		    FlexCodeSequenceValue aFlexCodeSequenceValue = new FlexCodeSequenceValue();
		    aFlexCodeSequenceValue.SegmentStr = "Test ";
		    aFlexCodeSequenceValue.NextVal = 0;
		    EntityManager EntityManagerObj = new EntityManager();
		    aFlexCodeSequenceValue.Entity = EntityManagerObj.GetAll(1)[0];
		    FlexCodeSequenceManager FlexCodeSequenceManagerObject = new FlexCodeSequenceManager();
		    aFlexCodeSequenceValue.FlexCodeSequence = FlexCodeSequenceManagerObject.GetAll(1)[0];
		    return aFlexCodeSequenceValue;
	    }
	
	    protected FlexCodeSequenceValue GetFirstFlexCodeSequenceValue()
	    {
            IList<FlexCodeSequenceValue> list = manager.GetAll(1);
		    // Assert.Fail throws in NUnit, so on an empty list the method ends here and list[0] is
		    // never read.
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
			    FlexCodeSequenceValue aFlexCodeSequenceValue = CreateNewFlexCodeSequenceValue();
			    object objReturned = manager.Save(aFlexCodeSequenceValue);

                Assert.IsNotNull(objReturned); //object should be returned
		    }
		    catch (Exception e)
		    {
			    // A failed assertion inside the try is also an exception, so it is caught here and
			    // reported again with its stack trace.
			    Assert.Fail(e.ToString());
		    }
	    }

	    [Test]
	    public void Read()
	    {
		    try
		    {
			    FlexCodeSequenceValue aFlexCodeSequenceValue = CreateNewFlexCodeSequenceValue();
			    // Read then looks the object up by the Id it holds after Save, and relies on the
			    // type's equality to match the two objects.
			    manager.Save(aFlexCodeSequenceValue);
			    // read back saved object
			    FlexCodeSequenceValue objRead = manager.GetById(aFlexCodeSequenceValue.Id);
                // Test to see if they are the same object
			    Assert.AreEqual(aFlexCodeSequenceValue, objRead);		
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
			    FlexCodeSequenceValue objToUpdate = GetFirstFlexCodeSequenceValue();                            
			    // Only NextVal is changed and checked, and 0 is the same value that new objects
			    // get in CreateNewFlexCodeSequenceValue.
			    objToUpdate.NextVal = 0;			
                manager.Update(objToUpdate);                                            // perform update
                FlexCodeSequenceValue objRead = manager.GetById(objToUpdate.Id);  // read updated object
                // test that read-back value is what is expected
			    Assert.AreEqual(objToUpdate.NextVal, objRead.NextVal);		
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
			    // This removes the same first row that Update picks, so it changes what later
			    // lookups through GetFirstFlexCodeSequenceValue return.
			    FlexCodeSequenceValue objToDelete = GetFirstFlexCodeSequenceValue();                            // get an object to delete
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
