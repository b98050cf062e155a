/*
 * Declares the InvBalanceQuery manager with only a default constructor and one taking an
 * INHibernateSession; it defines no query methods of its own.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvBalanceQueryManager :  ManagerBase<InvBalanceQuery, int>
    {
        public InvBalanceQueryManager() : base()
        {
        }

        public InvBalanceQueryManager(INHibernateSession session) : base(session)
        {
        }
                }
}
