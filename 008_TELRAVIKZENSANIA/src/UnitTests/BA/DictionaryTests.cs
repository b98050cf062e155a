/*
 * An NUnit fixture that tests DictionaryManager against the database and also builds DictionaryDTO
 * objects from stored data. LoadTest joins every DictionaryLn row to the Dictionary rows matched
 * by a status filter. For each dictionary it builds a map from language code to name, then checks
 * the total number of DTOs built. CreateNewDictionary and GetFirstDictionary feed the create,
 * read, update and delete tests, which take their user and dictionary-type references from other
 * managers. Each of the four CRUD tests turns any exception into Assert.Fail with the exception
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.BA
{
	/// <summary>
	/// Testing for DictionaryManager.
	/// </summary>
	[TestFixture]
	public class DictionaryTests : UNuitTestBase
	{
		/// <summary>
        /// initialize manager for use.
        /// </summary>
		protected DictionaryManager manager;
		
		/// <summary>
		/// LoadTest carries no [Test] attribute, unlike the four CRUD methods below.
		/// </summary>
		public void LoadTest()
		{
		    DictionaryLnManager dlm = new DictionaryLnManager();
		    // All DictionaryLn rows are loaded once here and filtered in memory for each
		    // dictionary inside the loop below.
		    IList<DictionaryLn> dictionaryLnList = dlm.GetAll();
		    
		    DictionaryManager dictionaryManager = new DictionaryManager();
		    // Only Dictionary rows whose Status equals 41 are returned; their entities sit in the
		    // Items collection of the ZENSANIAList.
		    ZENSANIAList<Dictionary> dictionaryList = dictionaryManager.GetByCriteria(Filter.Equal("Status", 41));
		    
		    List<DictionaryDTO> dictionaryDtoList = new List<DictionaryDTO>();
		    foreach (Dictionary dic in dictionaryList.Items)
		    {
		        // int.Parse throws FormatException if the linked DictionaryType's Id is not an
		        // integer string, and that exception ends LoadTest.
		        DictionaryDTO dictionaryDTO = new DictionaryDTO() {
		            IsDefault = dic.IsDefault_Bool, Key = dic.DicValue, Type = int.Parse(dic.DictionaryTypeCoDictionaryType.Id)
		            , SeqNumber = dic.SeqNumber 
		        };
		        // Builds the name map for one dictionary; for example, Ln rows with LanguageCode
		        // "en" and "fr" give a two-entry map. ToDictionary throws ArgumentException if one
		        // dictionary has two rows with the same LanguageCode.
		        dictionaryDTO.DicValue = dictionaryLnList.Where(p => p.Dictionary.Id == dic.Id).ToDictionary(
		            p => p.LanguageCode, p => p.DicName);
		        dictionaryDtoList.Add(dictionaryDTO);
		    }
		    // The expected count is a fixed number, so LoadTest passes only when the status filter
		    // yields exactly that many dictionaries.
		    Assert.AreEqual(127, dictionaryDtoList.Count);
		}
		
		/// <summary>
		/// One manager is created here and shared by the CRUD tests; LoadTest builds its own
		/// managers instead.
		/// </summary>
		public DictionaryTests() {
			manager = new DictionaryManager();
		}
		
		/// <summary>
        /// create a new dictionary.
        /// </summary>
        /// <returns>dictionary</returns>
		protected Dictionary CreateNewDictionary()
		{
		    Dictionary dictionary = new Dictionary();
			dictionary.DicValue =  67;
			dictionary.SeqNumber =  51;
			dictionary.IsDefault =  "T";
			dictionary.Status =  0;
			// The created and updated users each come from a separate UserManager call and use the
			// element at index 0.
			dictionary.CreatedUser = new UserManager().GetAll(1)[0];
			dictionary.UpdatedUser = new UserManager().GetAll(1)[0];
			dictionary.CreatedDate =  DateTime.Now;
			dictionary.UpdatedDate = DateTime.Now;
			dictionary.Version = null;
			// The dictionary type is an existing row, and it is the object whose Id LoadTest
			// parses as an integer.
			dictionary.DictionaryTypeCoDictionaryType =  new DictionaryTypeManager().GetAll(1)[0];
            return dictionary;
		}
		
		/// <summary>
        /// Get first dictionary
        /// </summary>
        /// <returns>dictionary</returns>
		protected Dictionary GetFirstDictionary()
		{
		    // Only the element at index 0 of the returned list is used.
		    IList<Dictionary> dictionaryList = manager.GetAll(1);
		    if (dictionaryList.Count == 0)
		    {
		        // Assert.Fail throws, so the indexing below runs only when the table has rows.
		        Assert.Fail("All tables must have at least one row for unit tests to succeed.");
		    }
		    return dictionaryList[0];
		}

	    /// <summary>
        /// Testing create dictionary method.
	    /// </summary>
        [Test]
		public void Create() {
            try
            {
                Dictionary dictionary = CreateNewDictionary();
                object id = manager.Save(dictionary);
                Assert.IsNotNull(id);
                
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
        /// Testing read dictionary.
        /// </summary>
        [Test]
		public void Read() {
            try
            {
                Dictionary dictionary = CreateNewDictionary();
                manager.Save(dictionary);
                // The lookup uses the Id on the object after Save; equality depends on
                // Dictionary's own Equals.
                Dictionary entity = manager.GetById(dictionary.Id);
                Assert.AreEqual(dictionary, entity);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }
		}
		
		/// <summary>
		/// Testing upldate dictionary.
		/// </summary>
        [Test]
		public void Update() {
            try
            {
                Dictionary dictionary = GetFirstDictionary();
                dictionary.UpdatedDate = DateTime.Now;
                manager.Update(dictionary);
                Dictionary resultDictionary = manager.GetById(dictionary.Id);
                // Passes only if the UpdatedDate read back from storage equals the value set
                // before Update.
                Assert.AreEqual(dictionary.UpdatedDate, resultDictionary.UpdatedDate);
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
                Dictionary dictionary = GetFirstDictionary();
                manager.Delete(dictionary);
                dictionary = manager.GetById(dictionary.Id);
                // A null result confirms removal; if GetById throws instead, the catch reports
                // that exception as the failure.
                Assert.IsNull(dictionary);
            }
            catch (Exception ex)
            {
                Assert.Fail(ex.ToString());
            }

        }
	}
}
