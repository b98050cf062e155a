/*
 * Exercises WorkGroupAssignManager with save, reload, update and delete round trips against the
 * database, all through one manager field set in the constructor. New records take their WorkGroup
 * from the first row WorkGroupManager returns, while Update and Delete act on the first existing
 * assignment. A LINQ query over the manager's LINQ source also projects GroupCode for a fixed
 * work-group id. Each test turns any exception into Assert.Fail with the exception text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	[TestFixture]
	public class WorkGroupAssignTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  WorkGroupAssignManager manager;
		#endregion Private variables
		#region Constructor
		public WorkGroupAssignTests()
		{
		    manager = new WorkGroupAssignManager();
		}
		#endregion Constructor
		public void Linqtest(){
		    int workgroupId = 100012;
		    // Filters on the related WorkGroup's Id and selects only GroupCode, giving a sequence
		    // of integers; nothing executes until ToList enumerates the query.
		    var query = from p in manager.LINQ
		                where p.WorkGroup.Id == workgroupId
		                select p.GroupCode;
		    
		    var list = query.ToList<Int32>();
		}
		#region Support Procedures
		protected WorkGroupAssign CreateNewWorkGroupAssign()
		{
		        WorkGroupAssign businessObject = new WorkGroupAssign();
		        businessObject.GroupCode = 0;
		        businessObject.Comments = "Test Test Test ";
		        businessObject.Version = null;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager manager0 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager();
				// Indexing [0] with no count check means an empty work-group table surfaces as an
				// exception, which the calling test's catch reports.
				businessObject.WorkGroup = manager0.GetAll(1)[0];
		        return businessObject;
		}
		protected WorkGroupAssign GetFirstWorkGroupAssign()
		{
		    System.Collections.Generic.IList<WorkGroupAssign> itemList = manager.GetAll(1);
		    // Assert.Fail throws, so an empty table stops here rather than reaching itemList[0].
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
    		    WorkGroupAssign businessObject = CreateNewWorkGroupAssign();
    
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
    		    WorkGroupAssign businessObject = CreateNewWorkGroupAssign();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Uses the Id that Save is expected to have set on businessObject, then compares
    		    // through the type's Equals.
    		    WorkGroupAssign newBusinessObject = manager.GetById(businessObject.Id);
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
    		    WorkGroupAssign businessObject = GetFirstWorkGroupAssign();
    			businessObject.Comments = "Test Test Test Test T";
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    WorkGroupAssign newBusinessObject = manager.GetById(businessObject.Id);
		        // Only Comments is compared, against the new value assigned before Update.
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
    		    // Removes a real row on each run, so the table depends on other inserts to keep a
    		    // row for Update and Delete.
    		    WorkGroupAssign businessObject = GetFirstWorkGroupAssign();
    		    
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
