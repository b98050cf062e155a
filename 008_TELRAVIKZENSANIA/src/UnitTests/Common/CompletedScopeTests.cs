/*
 * Runs save, load, update and delete round trips for CompletedScope records through a shared
 * CompletedScopeManager. Unlike the BA fixtures, it reads rows back with LoadById rather than
 * GetById. New records carry no references to other tables, only identifiers, a null State and the
 * current time in Modified. Update and Delete use the first existing row, and each test reports
 * any exception through Assert.Fail with the exception text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.Common.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.Common.ManagerObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.Common
{
	[TestFixture]
	public class CompletedScopeTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  CompletedScopeManager manager;
		#endregion Private variables
		#region Constructor
		public CompletedScopeTests()
		{
		    manager = new CompletedScopeManager();
		}
		#endregion Constructor
		
		#region Support Procedures
		protected CompletedScope CreateNewCompletedScope()
		{
		        CompletedScope businessObject = new CompletedScope();
		        businessObject.Id = Guid.Empty;
		        businessObject.CompletedScopeID = Guid.Empty;
		        businessObject.State = null;
		        businessObject.Modified = DateTime.Now;
		        return businessObject;
		}
		protected CompletedScope GetFirstCompletedScope()
		{
		    IList<CompletedScope> itemList = manager.GetAll(1);
		    // Assert.Fail throws when nothing is returned, so itemList[0] is not reached on an
		    // empty table.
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
    		    CompletedScope businessObject = CreateNewCompletedScope();
    
    		    // Preform the save
		        object objectId = manager.Save(businessObject);
		        
		        // Only the identifier that Save returns is checked, not the stored fields.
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
    		    CompletedScope businessObject = CreateNewCompletedScope();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Reloads by the Id on the saved instance, then compares through CompletedScope's
    		    // Equals.
    		    CompletedScope newBusinessObject = manager.LoadById(businessObject.Id);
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
    		    CompletedScope businessObject = GetFirstCompletedScope();
    			businessObject.Modified = DateTime.Now;
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    CompletedScope newBusinessObject = manager.LoadById(businessObject.Id);
		        // Only Modified is compared, so the stored time must read back equal to the
		        // DateTime.Now value set before Update.
		        Assert.AreEqual(businessObject.Modified, newBusinessObject.Modified);       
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
    		    // Deletes a real row on each run; afterwards LoadById is expected to return null
    		    // for its Id.
    		    CompletedScope businessObject = GetFirstCompletedScope();
    		    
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
