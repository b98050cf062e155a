/*
 * Runs save, reload, update and delete round trips for WorkGroup rows through one WorkGroupManager
 * that is kept in a field and shared by all tests. CreateNewWorkGroup fills fixed text and zero
 * codes, then links created and updated users, an entity and a department, each taken as the first
 * row of its table, so those tables must hold data. Update and Delete operate on the first
 * existing work group. Every test catches any exception, assertion failures included, and reports
 * it via Assert.Fail.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class WorkGroupTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  WorkGroupManager manager;
		#endregion Private variables
		#region Constructor
		public WorkGroupTests()
		{
		    manager = new WorkGroupManager();
		}
		#endregion Constructor
		
		#region Support Procedures
		protected WorkGroup CreateNewWorkGroup()
		{
		        WorkGroup businessObject = new WorkGroup();
		        businessObject.WorkGroupCode = "Test Test Test Test Test";
		        businessObject.WorkGroupType = 0;
		        businessObject.WorkGroupName = "Test Test Test Test Test Te";
		        businessObject.WorkGroupDesc = "Test Test Test Test Test Test Test Test Test Te";
		        businessObject.Status = 0;
		        // CreatedDate and UpdatedDate come from two separate DateTime.Now calls, so they
		        // can differ by a small amount.
		        businessObject.CreatedDate = DateTime.Now;
		        businessObject.UpdatedDate = DateTime.Now;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager manager0 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
				// Created and updated user both come from the first user row; with no count check,
				// an empty user table throws at the index.
				businessObject.CreatedUser = manager0.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager manager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
				businessObject.UpdatedUser = manager1.GetAll(1)[0];
		        businessObject.Version = null;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager manager2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
				businessObject.Entity = manager2.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager manager3 = new TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects.DepartmentManager();
				businessObject.Department = manager3.GetAll(1)[0];
		        return businessObject;
		}
		protected WorkGroup GetFirstWorkGroup()
		{
		    System.Collections.Generic.IList<WorkGroup> itemList = manager.GetAll(1);
		    // Assert.Fail throws, so an empty table ends the call before itemList[0] is read.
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
    		    WorkGroup businessObject = CreateNewWorkGroup();
    
    		    // Preform the save
		        object objectId = manager.Save(businessObject);
		        
		        // Checks only that Save returned a non-null identifier.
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
    		    WorkGroup businessObject = CreateNewWorkGroup();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Relies on Save having set Id on businessObject; the comparison then uses
    		    // WorkGroup's Equals.
    		    WorkGroup newBusinessObject = manager.GetById(businessObject.Id);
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
    		    WorkGroup businessObject = GetFirstWorkGroup();
    			businessObject.UpdatedDate = DateTime.Now;
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    WorkGroup newBusinessObject = manager.GetById(businessObject.Id);
		        // Only UpdatedDate is compared, so the stored value must read back equal to the
		        // DateTime.Now set above.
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
    		    // Deletes an existing row for real, so each run leaves one fewer for later Update
    		    // and Delete runs.
    		    WorkGroup businessObject = GetFirstWorkGroup();
    		    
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
