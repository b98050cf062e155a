using System;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    /// <summary>
    /// Manager OrderType.
    /// </summary>
    public class OrderTypeManager : ManagerBase<OrderType, System.Int32>
    {
        /// <summary>
        /// Construction function.
        /// </summary>
        public OrderTypeManager() : base()
        {
        }
        /// <summary>
        /// Construction function.
        /// </summary>
        /// <param name="session"></param>
        public OrderTypeManager(INHibernateSession session): base(session)
        {
        }

    }
}
