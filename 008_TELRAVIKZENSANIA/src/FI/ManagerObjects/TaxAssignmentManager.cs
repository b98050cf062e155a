/*
 * Queries TaxAssignment rows. Its one finder joins the TaxCategory association and returns the
 * assignments whose category has the given Id, or an empty list when none match.
 */
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
	public class TaxAssignmentManager : ManagerBase<TaxAssignment, int>
	{
		#region frame code
		
		public TaxAssignmentManager() {}
		
		public TaxAssignmentManager(INHibernateSession session) : base(session){}
				
		#endregion // frame code
		
        public IList<TaxAssignment> GetByTaxCategoryID(int taxCategory)
        {
            return Session.GetISession().CreateCriteria(typeof(TaxAssignment))
                .CreateCriteria("TaxCategory")
                .Add(Expression.Eq("Id", taxCategory))
                .List<TaxAssignment>();
		}
	}
}
