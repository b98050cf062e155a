/*
 * Reads DictionaryLn records through NHibernate, extending the int-keyed ManagerBase with one
 * finder that selects rows by the Id of their parent Dictionary.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class DictionaryLnManager : ManagerBase<DictionaryLn, int>
    {
        public DictionaryLnManager() {}
        public DictionaryLnManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the Dictionary association as a subcriteria and keeps rows whose Dictionary Id
        /// equals the argument. No match gives an empty list.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.DictionaryLn> GetByDictionaryID(int dictionaryDictionary)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(DictionaryLn));
            ICriteria assocCrit = crit.CreateCriteria("Dictionary");
            assocCrit.Add(Restrictions.Eq("Id", dictionaryDictionary));
            return crit.List<DictionaryLn>();
        }
    
    }
}
