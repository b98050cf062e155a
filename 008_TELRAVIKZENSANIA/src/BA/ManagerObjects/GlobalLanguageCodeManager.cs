/*
 * Gives GlobalLanguageCode records the generic ManagerBase data-access operations, keyed by a
 * string rather than an int.
 */
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class GlobalLanguageCodeManager : ManagerBase<GlobalLanguageCode, string>
    {
        public GlobalLanguageCodeManager() {}
        public GlobalLanguageCodeManager(INHibernateSession session) : base(session) {}

    }
}
