/*
 * Gives DictionaryType records the ManagerBase data-access operations, with a string key instead
 * of an int.
 */
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class DictionaryTypeManager : ManagerBase<DictionaryType, string>
    {
        public DictionaryTypeManager() {}
        /// <summary>
        /// Passes the given NHibernate session to ManagerBase, so queries run in the caller's
        /// session.
        /// </summary>
        public DictionaryTypeManager(INHibernateSession session) : base(session) {}

    }
}
