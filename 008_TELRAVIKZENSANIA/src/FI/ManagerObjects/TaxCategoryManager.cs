/*
 * Queries TaxCategory rows. Its finder joins the BGEntity association and returns the categories
 * whose BG entity has the given Id, or an empty list when none match.
 */
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects
{
	public class TaxCategoryManager : ManagerBase<TaxCategory, int>
	{
		#region frame code
		
		public TaxCategoryManager() {}
		
		public TaxCategoryManager(INHibernateSession session) : base(session){}
				
		#endregion // frame code
		
        public IList<TaxCategory> GetByBGID(int bGEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(TaxCategory))
                .CreateCriteria("BGEntity")
                .Add(Expression.Eq("Id", bGEntity))
                .List<TaxCategory>();
		}
	}
}
