/*
 * Provides PaymentTerm data access through ManagerBase<PaymentTerm, int> alone; it adds no
 * queries, only the two constructors that pass an optional session to the base.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
    public class PaymentTermManager : ManagerBase<PaymentTerm, int>
    {
        /// <summary>
        /// construct method
        /// </summary>
        public PaymentTermManager()
        {
        }

        /// <summary>
        /// construct method
        /// </summary>
        /// <param name="session"></param>
        public PaymentTermManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
