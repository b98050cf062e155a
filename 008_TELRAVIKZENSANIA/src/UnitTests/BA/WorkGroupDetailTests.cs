/*
 * Tests WorkGroupDetailManager with save, reload, update and delete round trips against the
 * database through a single manager field. CreateNewWorkGroupDetail links a new record to the
 * first Contact row and the first WorkGroup row, so both tables need data before Create or Read
 * can run. Update and Delete use the first existing detail from GetFirstWorkGroupDetail. Any
 * exception in a test is caught and reported through Assert.Fail with its full text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class WorkGroupDetailTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  WorkGroupDetailManager manager;
		#endregion Private variables
		#region Constructor
		public WorkGroupDetailTests()
		{
		    manager = new WorkGroupDetailManager();
		}
		#endregion Constructor
		
		#region Support Procedures
		protected WorkGroupDetail CreateNewWorkGroupDetail()
		{
		        WorkGroupDetail businessObject = new WorkGroupDetail();
		        businessObject.Comments = "Test Test Test Test Test Test Test Test Test Test Test";
		        businessObject.Version = null;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ContactManager manager0 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ContactManager();
				// Both lookups index [0] without checking the count, so an empty Contact or
				// WorkGroup table ends in an exception.
				businessObject.Contact = manager0.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager manager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager();
				businessObject.WorkGroup = manager1.GetAll(1)[0];
		        return businessObject;
		}
		protected WorkGroupDetail GetFirstWorkGroupDetail()
		{
		    System.Collections.Generic.IList<WorkGroupDetail> itemList = manager.GetAll(1);
		    // Assert.Fail throws here, so itemList[0] is never read when the table is empty.
		    if(itemList.Count == 0)
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    return itemList[0];}
    	#endregion Support Procedures
	
		#region Unit Tests
		[Test]
		public void Create()
		{
		    try
		    {
    		    WorkGroupDetail businessObject = CreateNewWorkGroupDetail();
    
    		    // Preform the save
		        object objectId = manager.Save(businessObject);
		        
		        // Only the returned identifier is checked for null; the stored fields are not read
		        // back.
		        Assert.IsNotNull(objectId);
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
    		    WorkGroupDetail businessObject = CreateNewWorkGroupDetail();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Depends on Save having filled in Id on businessObject; equality then follows
    		    // WorkGroupDetail's Equals.
    		    WorkGroupDetail newBusinessObject = manager.GetById(businessObject.Id);
		        Assert.AreEqual(businessObject, newBusinessObject);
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
    		    WorkGroupDetail businessObject = GetFirstWorkGroupDetail();
    			// Comments is the only field the check below compares after reading the row back.
    			businessObject.Comments = "Test Tes";
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    WorkGroupDetail newBusinessObject = manager.GetById(businessObject.Id);
		        Assert.AreEqual(businessObject.Comments, newBusinessObject.Comments);       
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
    		    // Deletes a real row on every run, leaving one fewer for later Update and Delete
    		    // calls.
    		    WorkGroupDetail businessObject = GetFirstWorkGroupDetail();
    		    
    		    //Delete the first object
    		    manager.Delete(businessObject);
    		    
    		    //Ensure that deleted object no longer exists
    		    businessObject = manager.GetById(businessObject.Id);
    		    Assert.IsNull(businessObject);
    		}
		    catch (Exception ex)
		    {
		        Assert.Fail(ex.ToString());
		    }
		}
		#endregion Unit Tests
	}
}
