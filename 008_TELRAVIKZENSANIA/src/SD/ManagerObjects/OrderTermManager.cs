/*
 * Loads OrderTerm records through the shared manager base and adds one query that returns the
 * terms belonging to a given order id.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{

    /// <summary>
    /// Manager OrderTerm.
    /// </summary>
    public class OrderTermManager : ManagerBase<OrderTerm, System.Int32>
    {
        /// <summary>
        /// Construction function.
        /// </summary>
        public OrderTermManager() : base()
        {
        }

        /// <summary>
        /// Construction function.
        /// </summary>
        public OrderTermManager(INHibernateSession session)
            : base(session)
        {
        }

        public IList<OrderTerm> GetByOrderID(int order)
        {
            ICriteria ct = this.Session.GetISession().CreateCriteria(typeof(OrderTerm));
            // The sub-criteria joins the Order association, so the id restriction below applies to
            // the joined order rather than to OrderTerm itself.
            ICriteria ct2 = ct.CreateCriteria("Order");
            ct2.Add(Expression.Eq("Id", order));

            // The list comes from the root criteria, so it holds OrderTerm entities; an order id
            // with no terms gives an empty list.
            return ct.List<OrderTerm>();
        }
    }
}
