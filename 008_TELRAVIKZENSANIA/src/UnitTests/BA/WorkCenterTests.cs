/*
 * Runs create, read, update and delete round trips for WorkCenter rows through one
 * WorkCenterManager shared by all tests in the fixture. CreateNewWorkCenter builds an unsaved
 * record whose user, entity and department references are the first rows of those tables, so those
 * tables must already hold data. Update and Delete instead work on the first existing row, which
 * GetFirstWorkCenter returns. Every test catches any exception, assertion failures included, and
 * reports it through Assert.Fail with the full exception text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class WorkCenterTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  WorkCenterManager manager;
		#endregion Private variables
		#region Constructor
		public WorkCenterTests()
		{
		    manager = new WorkCenterManager();
		}
		#endregion Constructor
		
		#region Support Procedures
		protected WorkCenter CreateNewWorkCenter()
		{
		        WorkCenter businessObject = new WorkCenter();
		        businessObject.WorkCenterCode = "Test Test Te";
		        businessObject.WorkCenterName = "Test ";
		        businessObject.WorkCenterDesc = "Test Test Test Test Test Test Test Test Tes";
		        businessObject.HeadCounts = 0;
		        businessObject.Machines = 0;
		        businessObject.CapacityType = 0;
		        businessObject.UtilizationRate = 93;
		        businessObject.LevelCode = "Test Test ";
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager manager0 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
				// There is no count check before [0], so an empty user table shows up as an
				// indexing exception rather than the clearer message GetFirstWorkCenter gives.
				businessObject.CreatedUser = manager0.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager manager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
				businessObject.UpdatedUser = manager1.GetAll(1)[0];
		        businessObject.CreatedDate = DateTime.Now;
		        businessObject.UpdatedDate = DateTime.Now;
		        businessObject.Version = null;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager manager2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
				businessObject.Entity = manager2.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager manager3 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
				businessObject.BGEntity = manager3.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager manager4 = new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager();
				businessObject.DeptDepartment = manager4.GetAll(1)[0];
		        return businessObject;
		}
		protected WorkCenter GetFirstWorkCenter()
		{
		    System.Collections.Generic.IList<WorkCenter> itemList = manager.GetAll(1);
		    // Assert.Fail throws, so the return is never reached on an empty table; the calling
		    // test's catch then reports that failure again.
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
    		    WorkCenter businessObject = CreateNewWorkCenter();
    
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
    		    WorkCenter businessObject = CreateNewWorkCenter();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Relies on Save having set Id on this same instance, because the lookup reads
    		    // businessObject.Id after the save.
    		    WorkCenter newBusinessObject = manager.GetById(businessObject.Id);
		        // Passes or fails according to how the WorkCenter type defines Equals for the
		        // saved object and the reloaded one.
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
    		    WorkCenter businessObject = GetFirstWorkCenter();
    			businessObject.UpdatedDate = DateTime.Now;
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    WorkCenter newBusinessObject = manager.GetById(businessObject.Id);
		        // Only UpdatedDate is checked, so the stored timestamp must read back equal to the
		        // in-memory DateTime.Now value.
		        Assert.AreEqual(businessObject.UpdatedDate, newBusinessObject.UpdatedDate);       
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
    		    // Deletes a real existing row, so each run removes one; Update and Delete need a
    		    // row left over, and Create and Read each add one.
    		    WorkCenter businessObject = GetFirstWorkCenter();
    		    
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
