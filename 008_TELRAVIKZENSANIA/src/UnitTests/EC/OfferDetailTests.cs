/*
 * Runs save, reload, update and delete round trips for OfferDetail lines through one
 * OfferDetailManager shared by the fixture. CreateNewOfferDetail fills quantity, price, tax and
 * amount fields with fixed numbers and links users, an item and an offer, each the first row its
 * manager returns, so those tables must already hold data. Update and Delete work on the first
 * existing line. Every test catches any exception, assertion failures included, and reports it
 * through Assert.Fail with the full exception text.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.EC
{
	[TestFixture]
	public class OfferDetailTests:TELRAVIK.Framework.DataAccess.UNuitTestBase
	{
		#region Private variables
		protected  OfferDetailManager manager;
		#endregion Private variables
		#region Constructor
		public OfferDetailTests()
		{
		    manager = new OfferDetailManager();
		}
		#endregion Constructor
		
		#region Support Procedures
		protected OfferDetail CreateNewOfferDetail()
		{
		        OfferDetail businessObject = new OfferDetail();
				// The numeric fields are set one by one, and none is computed from another here;
				// for example, Qty 32 and UnitPrice 57 are not multiplied into LineNetPrice.
				businessObject.StdItemID = 97;
		        businessObject.DeliveryDate = DateTime.Now;
		        businessObject.LineNum = 38;
		        businessObject.Qty = 32;
		        businessObject.UMCode = "T";
		        businessObject.ListPrice = 66;
		        businessObject.UnitPrice = 57;
		        businessObject.NetPrice = 49;
		        businessObject.Discount = 96;
		        businessObject.DiscountAmt = 81;
		        businessObject.LineNetPrice = 70;
		        businessObject.LocalNetPrice = 52;
		        businessObject.LocalLineNetPrice = 68;
		        businessObject.TaxRate = 64;
		        businessObject.PreTaxAmount = 48;
		        businessObject.PreTaxPrice = 84;
		        businessObject.TaxAmount = 44;
		        businessObject.Amount = 24;
		        businessObject.LocalAmount = 39;
		        businessObject.LineStatus = 0;
		        businessObject.CreatedDate = DateTime.Now;
		        businessObject.UpdatedDate = DateTime.Now;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager manager0 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
				// UpdatedUser and CreatedUser both get the first user row; an empty user table
				// throws at the [0] index.
				businessObject.UpdatedUser = manager0.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager manager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
				businessObject.CreatedUser = manager1.GetAll(1)[0];
		        businessObject.Version = null;
				TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager manager2 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
				businessObject.Item = manager2.GetAll(1)[0];
				TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects.OfferManager manager3 = new TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects.OfferManager();
				// Item and Offer likewise come from the first rows, with no count check.
				businessObject.Offer = manager3.GetAll(1)[0];
		        return businessObject;
		}
		protected OfferDetail GetFirstOfferDetail()
		{
		    System.Collections.Generic.IList<OfferDetail> itemList = manager.GetAll(1);
		    // Assert.Fail throws, so an empty table never reaches itemList[0].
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
    		    OfferDetail businessObject = CreateNewOfferDetail();
    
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
    		    OfferDetail businessObject = CreateNewOfferDetail();
    		    // Create a new object using a business object
    		    manager.Save(businessObject);
    		    // Relies on Save having set Id on businessObject; equality uses OfferDetail's
    		    // Equals.
    		    OfferDetail newBusinessObject = manager.GetById(businessObject.Id);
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
    		    OfferDetail businessObject = GetFirstOfferDetail();
				businessObject.UpdatedDate = DateTime.Now;
    		    manager.Update(businessObject);
    		    	    
    		    // Ensure the values in the object returned from the new call 
    		    // match the values in the object we first created and populated
    		    OfferDetail newBusinessObject = manager.GetById(businessObject.Id);
		        // Only UpdatedDate is compared, so it must read back equal to the DateTime.Now
		        // assigned before Update.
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
    		    // Deletes a real line on every run, so later Update and Delete runs need another
    		    // row to remain.
    		    OfferDetail businessObject = GetFirstOfferDetail();
    		    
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
