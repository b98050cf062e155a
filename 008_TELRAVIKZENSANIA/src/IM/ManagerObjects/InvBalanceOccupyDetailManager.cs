/*
 * Declares the InvBalanceOccupyDetail manager with only a default constructor and one taking an
 * INHibernateSession; it defines no query methods of its own.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvBalanceOccupyDetailManager :  ManagerBase<InvBalanceOccupyDetail, int>
    {
        public InvBalanceOccupyDetailManager() : base()
        {
        }

        public InvBalanceOccupyDetailManager(INHibernateSession session) : base(session)
        {
        }
                }
}
