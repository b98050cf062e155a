/*
 * Provides SetOfBook data access through ManagerBase<SetOfBook, int> alone, with no extra queries;
 * the constructors only pass an optional session to the base.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class SetOfBookManager : ManagerBase<SetOfBook, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public SetOfBookManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public SetOfBookManager(INHibernateSession session)
            : base(session)
        {
        }

    }
}
