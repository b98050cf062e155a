/*
 * Gives GlobalCurrencyCode records the generic ManagerBase data-access operations, keyed by int,
 * with no additional finder methods.
 */
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class GlobalCurrencyCodeManager : ManagerBase<GlobalCurrencyCode, int>
    {
        public GlobalCurrencyCodeManager() {}
        public GlobalCurrencyCodeManager(INHibernateSession session) : base(session) {}
    
    }
}
