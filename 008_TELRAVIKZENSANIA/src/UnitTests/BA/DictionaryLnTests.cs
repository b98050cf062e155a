/*
 * An NUnit fixture that runs create, read, update and delete tests for DictionaryLnManager against
 * the database. CreateNewDictionaryLn builds an unsaved row whose parent Dictionary and both users
 * are each the element at index 0 from their managers. Those tables must therefore hold data
 * before any test here can pass. GetFirstDictionaryLn supplies the existing row that Update and
 * Delete both use. Every test catches any exception, assertion failures included, and re-reports
 * it through Assert.Fail with the exception text.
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
	/// Testing for DictionaryLnManager.
	/// </summary>
	[TestFixture]
	public class DictionaryLnTests : UNuitTestBase
	{
		/// <summary>
        /// initialize manager for use.
        /// </summary>
		protected DictionaryLnManager manager;
		
		public DictionaryLnTests() {
			// A single manager instance is shared by all tests in this fixture.
			manager = new DictionaryLnManager();
		}
		
		/// <summary>
		/// create new new dictionaryLn.
		/// </summary>
        /// <returns>dictionaryLn</returns>
		protected DictionaryLn CreateNewDictionaryLn()
		{
		    DictionaryLn dictionaryLn = new DictionaryLn();
			// LanguageCode and DicName are the values DictionaryTests.LoadTest later uses as key
			// and value in each dictionary's name map.
			dictionaryLn.LanguageCode =  "Te";
			dictionaryLn.DicName =  "Tes";
			dictionaryLn.Description =  "Test Test Test " ;
			dictionaryLn.CreatedUser = new UserManager().GetAll(1)[0];
			dictionaryLn.UpdatedUser = new UserManager().GetAll(1)[0];
			dictionaryLn.CreatedDate =  DateTime.Now;
			dictionaryLn.UpdatedDate = DateTime.Now;
			dictionaryLn.Version = null;
			// The parent Dictionary is an existing row, so the new DictionaryLn joins that
			// dictionary's set of names.
			dictionaryLn.Dictionary =  new DictionaryManager().GetAll(1)[0];
            return dictionaryLn;
		}
		
		/// <summary>
        /// Get first dictionaryLn in database
        /// </summary>
        /// <returns>dictionaryLn</returns>
		protected DictionaryLn GetFirstDictionaryLn()
		{
		    // Only the element at index 0 of this list is used.
		    IList<DictionaryLn> dictionaryLnList = manager.GetAll(1);
		    if (dictionaryLnList.Count == 0)
		    {
		        // Assert.Fail throws, so an empty table stops here before the indexing below.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return dictionaryLnList[0];
		}

	    /// <summary>
	    /// Testing create dictionaryLn method.
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                DictionaryLn dictionaryLn = CreateNewDictionaryLn();
                object id = manager.Save(dictionaryLn);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing read dictionaryLn.
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                DictionaryLn dictionaryLn = CreateNewDictionaryLn();
                manager.Save(dictionaryLn);
                // Reads back by the Id the object holds after Save; AreEqual relies on
                // DictionaryLn's own Equals.
                DictionaryLn entity = manager.GetById(dictionaryLn.Id);
                Assert.AreEqual(dictionaryLn, entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing update method
        /// </summary>
        [Test]
		public void Update() {
            try
            {
                DictionaryLn dictionaryLn = GetFirstDictionaryLn();
                // Changing UpdatedDate gives Update a new value to persist, which the next two
                // lines read back and compare.
                dictionaryLn.UpdatedDate = DateTime.Now;
                manager.Update(dictionaryLn);
                DictionaryLn resultDictionaryLn = manager.GetById(dictionaryLn.Id);
                Assert.AreEqual(dictionaryLn.UpdatedDate, resultDictionaryLn.UpdatedDate);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing delete method.
        /// </summary>
        [Test]
        public void Delete()
        {
            try
            {
                DictionaryLn dictionaryLn = GetFirstDictionaryLn();
                manager.Delete(dictionaryLn);
                dictionaryLn = manager.GetById(dictionaryLn.Id);
                // Passes only when GetById returns null for the deleted Id; if GetById throws, the
                // catch reports that exception as the failure.
                Assert.IsNull(dictionaryLn);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
