/*
 * An NUnit fixture that runs create, read, update and delete tests for CustomerManager against the
 * database. CreateNewCustomer fills many numeric, code and date fields directly. Its user, BPGroup
 * and WorkGroup references are each the element at index 0 from their own managers, so those
 * tables must hold rows. GetFirstCustomer supplies the existing record that Update and Delete both
 * use, so a run of Delete changes what a later Update sees. Each test turns any exception,
 * including an assertion failure, into Assert.Fail with the exception's full text.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Testing for CustomerManager.
	/// </summary>
	[TestFixture]
	public class CustomerTests : UNuitTestBase
	{
		
		/// <summary>
		/// Customer manager.
		/// </summary>
		protected CustomerManager manager;
		
		public CustomerTests() {
			// NUnit by default reuses one fixture instance, so this manager is shared by all tests
			// here.
			manager = new CustomerManager();
		}
		
		/// <summary>
		/// Create new customer.
		/// </summary>
        /// <returns>customer</returns>
		protected Customer CreateNewCustomer()
		{
		    Customer customer = new Customer();
		    // The Id is preset to 56 before saving, and Read later looks the row up by whatever Id
		    // the object holds after Save.
		    customer.Id = 56;
			customer.CustomerCode =  "Test Test Test Test Test ";
			customer.ExchangeRateType =  0;
			customer.CurrencyCode =  "Te";
			customer.ExchangeRate =  73;
			customer.OEItemCodeType =  0;
			customer.OEUMType =  0;
			// OrderTypeID, SalesRepID and StorageAreaID are plain numbers, so no lookup in this
			// factory checks that matching rows exist.
			customer.OrderTypeID =  76;
			customer.GLGroupCode =  "Test Test";
			customer.SalesRepID =  0;
			customer.CreditLevelCode =  0;
			customer.CreditLimit =  36;
			// The credit start, credit expiry and oldest AR dates all take the current time, so
			// they differ on every run.
			customer.CreditStartDate =  DateTime.Now;
			customer.CreditExpireDate =  DateTime.Now;
			customer.CreditDays =  68;
			customer.OldestARDate =  DateTime.Now;
			customer.ABCCode =  "Test T";
			customer.TotalSalesAmt =  10;
			customer.SalesReturnTimes =  39;
			customer.SalesReturnAmt =  73;
			customer.OpenOrderAmount =  20;
			customer.PriceMethodType =  0;
			customer.ARAmount =  37;
			customer.StorageAreaID =  0;
			// The four BPGroupID values are set as bare numbers, separate from the BPGroup object
			// assigned further down.
			customer.BPGroupID1 =  44;
			customer.BPGroupID2 =  66;
			customer.BPGroupID3 =  38;
			customer.BPGroupID4 =  14;
			customer.BPTaxGroupCode =  0;
			// Two separate UserManager calls each supply the element at index 0 for the created
			// and updated user.
			customer.CreatedUser = new UserManager().GetAll(1)[0];
			customer.UpdatedUser = new UserManager().GetAll(1)[0];
			customer.CreatedDate =  DateTime.Now;
			customer.UpdatedDate = DateTime.Now;
			customer.Version = null;
			// BPGroup and WorkGroup are existing rows taken from their managers, so the new
			// customer links to records that must already exist.
			customer.BPGroup =  new BPGroupManager().GetAll(1)[0];
			customer.WorkGroup =  new WorkGroupManager().GetAll(1)[0];
            return customer;
		}
		
		/// <summary>
		/// Get first customer
        /// </summary>
        /// <returns>customer</returns>
		protected Customer GetFirstCustomer()
		{
		    // Only the element at index 0 of the returned list is used.
		    IList<Customer> customerList = manager.GetAll(1);
		    if (customerList.Count == 0)
		    {
		        // Assert.Fail throws, so the return below runs only when at least one customer
		        // exists.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return customerList[0];
		}

	    /// <summary>
	    /// Testing create customer method.
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                Customer customer = CreateNewCustomer();
                object id = manager.Save(customer);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing read customer method.
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                Customer customer = CreateNewCustomer();
                manager.Save(customer);
                // AreEqual compares through Customer's own Equals after reading back by the
                // object's Id.
                Customer entity = manager.GetById(customer.Id);
                Assert.AreEqual(customer, entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing update customer metyhod.
        /// </summary>
        [Test]
		public void Update() {
            try
            {
                Customer customer = GetFirstCustomer();
                customer.UpdatedDate = DateTime.Now;
                manager.Update(customer);
                Customer resultCustomer = manager.GetById(customer.Id);
                // The check passes only when the stored UpdatedDate reads back equal to the value
                // just assigned.
                Assert.AreEqual(customer.UpdatedDate, resultCustomer.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing delete customer method
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                Customer customer = GetFirstCustomer();
                manager.Delete(customer);
                customer = manager.GetById(customer.Id);
                // Expects null for the removed Id; if GetById throws, the catch below turns that
                // into the failure.
                Assert.IsNull(customer);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
