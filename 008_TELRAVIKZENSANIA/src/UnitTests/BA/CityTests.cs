/*
 * An NUnit fixture that runs create, read, update and delete tests for CityManager against the
 * database. CreateNewCity sets only code, name and Lft/Rgt values, with no users, dates or related
 * rows, so it depends on no other table. GetFirstCity ends the test with a failure when the table
 * is empty. Update and Delete both work on the first row it returns. Every test turns any
 * exception, failed assertions included, into Assert.Fail carrying the exception text.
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
	/// Testing for CityManager.
	/// </summary>
	[TestFixture]
	public class CityTests : UNuitTestBase
	{
		
		/// <summary>
		/// Testing for city.
		/// </summary>
		protected CityManager manager;
		
		public CityTests()
        {
			// Created once per fixture instance and shared by all four tests.
			manager = new CityManager();
		}
		
        /// <summary>
        /// Testing for create new city.
        /// </summary>
        /// <returns>reurn new city.</returns>
		protected City CreateNewCity()
		{
		    City city = new City();
			city.CityCode =  "Tes";
			city.LanguageCode =  "Test";
			city.CountryCode =  "T";
			city.RegionCode =  "Test Tes";
			// ParentCityCode is a plain number here, so no parent city row is looked up or
			// required.
			city.ParentCityCode =  0;
			city.CityName =  "Test Test Test Test Test Test T";
			city.Lft =  82;
			city.Rgt =  10;
			city.Version = null;
            return city;
		}
		
		/// <summary>
        /// Get first city in database.
        /// </summary>
        /// <returns>for city. </returns>
		protected City GetFirstCity()
		{
		    // Only the element at index 0 of this list is used by Update and Delete.
		    IList<City> cityList = manager.GetAll(1);
		    if (cityList.Count == 0)
		    {
		        // Assert.Fail throws, so the indexing below runs only when at least one row came
		        // back.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return cityList[0];
		}

	    /// <summary>
	    /// Testing for creating city.
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                City city = CreateNewCity();
                object id = manager.Save(city);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
		/// Testing for reading data method.
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                City city = CreateNewCity();
                manager.Save(city);
                // Reads back by the Id the object holds after Save; AreEqual then relies on City's
                // own Equals.
                City entity = manager.GetById(city.Id);
                Assert.AreEqual(city, entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing for update method.
        /// </summary>
        [Test]
		public void Update() {
            try
            {
                City city = GetFirstCity();
                // Rgt is overwritten with 40 so the read-back below can check that this column was
                // written.
                city.Rgt = 40;
                manager.Update(city);
                City resultCity = manager.GetById(city.Id);
                Assert.AreEqual(city.Rgt, resultCity.Rgt);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing for delete method.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                City city = GetFirstCity();
                manager.Delete(city);
                city = manager.GetById(city.Id);
                // A null result means the row is gone; an exception from GetById is caught and
                // reported as the failure instead.
                Assert.IsNull(city);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
