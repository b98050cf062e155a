/*
 * Runs save, load, update and delete round trips for InstanceState records through one
 * InstanceStateManager shared by the fixture's tests, reading rows back with LoadById.
 * CreateNewInstanceState fills every field with fixed values and current times and links no other
 * tables, so Create and Read need no seed data. Update and Delete act on the first existing row
 * instead. Each test catches any exception and reports it through Assert.Fail with its text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.Common.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.Common.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.Common
{
	[TestFixture]
	public class InstanceStateTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  InstanceStateManager manager;
		#endregion Private variables
		#region Constructor
		public InstanceStateTests()
		{
		    manager = new InstanceStateManager();
		}
		#endregion Constructor
		
		#region Support Procedures
		protected InstanceState CreateNewInstanceState()
		{
		        InstanceState businessObject = new InstanceState();
		        businessObject.Id = Guid.Empty;
		        businessObject.State = null;
		        businessObject.Status = 1;
		        businessObject.Unlocked = 74;
		        businessObject.Blocked = 27;
		        businessObject.Info = "Test Te";
		        // Modified, OwnedUntil and NextTimer each call DateTime.Now separately, so the
		        // three times can differ slightly.
		        businessObject.Modified = DateTime.Now;
		        businessObject.OwnerID = Guid.Empty;
		        businessObject.OwnedUntil = DateTime.Now;
		        businessObject.NextTimer = DateTime.Now;
		        return businessObject;
		}
		protected InstanceState GetFirstInstanceState()
		{
		    // Assert.Fail throws on an empty list, so itemList[0] is never reached in that case.
		    IList<InstanceState> itemList = manager.GetAll(1);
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
    		    InstanceState businessObject = CreateNewInstanceState();
    
    		    // Preform the save
		        object objectId = manager.Save(businessObject);
		        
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
    		    InstanceState businessObject = CreateNewInstanceState();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Looks up the row by the Id on the saved instance and compares it with
    		    // InstanceState's Equals.
    		    InstanceState newBusinessObject = manager.LoadById(businessObject.Id);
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
    		    InstanceState businessObject = GetFirstInstanceState();
    			businessObject.NextTimer = DateTime.Now;
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    InstanceState newBusinessObject = manager.LoadById(businessObject.Id);
		        // Only NextTimer is compared, against the DateTime.Now value assigned before
		        // Update.
		        Assert.AreEqual(businessObject.NextTimer, newBusinessObject.NextTimer);       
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
    		    // Deletes a real row on each run, so Update and Delete need rows added elsewhere
    		    // to keep working.
    		    InstanceState businessObject = GetFirstInstanceState();
    		    
    		    //Delete the first object
    		    manager.Delete(businessObject);
    		    
    		    //Ensure that deleted object no longer exists
    		    businessObject = manager.LoadById(businessObject.Id);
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
