/*
 * Reads Dictionary records through NHibernate, extending the int-keyed ManagerBase with one finder
 * that filters on an associated object whose Id is a string.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class DictionaryManager : ManagerBase<Dictionary, int>
    {
        public DictionaryManager() {}
        public DictionaryManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// The association path is the literal "DictionaryTypeCoDictionaryType". The Id on that
        /// associated object is compared with the string argument, so a code differing only in case
        /// or padding matches only if the database comparison treats them as equal.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Dictionary> GetByDictionaryTypeCode(string dictionaryTypeCoDictionaryType)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Dictionary));
            ICriteria assocCrit = crit.CreateCriteria("DictionaryTypeCoDictionaryType");
            assocCrit.Add(Restrictions.Eq("Id", dictionaryTypeCoDictionaryType));
            return crit.List<Dictionary>();
        }

    }
}
