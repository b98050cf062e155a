using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class DNContactManager : ManagerBase<DNContact, int>
    {
		/// <summary>
		/// Initializes a new instance of the DNContactManager class.
		/// </summary>
        public DNContactManager()
            : base() {}

		/// <summary>
		/// Initializes a new instance of the DNContactManager class.
		/// </summary>
		/// <param name="session">Session to query with</param>
        public DNContactManager(INHibernateSession session)
            : base(session) {}

        #region Custom Queries
		/// <summary>
		/// Returns all contacts of the DN with the given Id, unordered. The list is empty when
		/// there are none.
		/// </summary>
		public IList<DNContact> GetByDNID(int dn)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNContact));

			// Inner join to DN, so a contact with no DN is never returned. The restriction on this
			// sub-criteria applies to the root list.
			ICriteria sCriteriaDN = criteria.CreateCriteria("DN");
			sCriteriaDN.Add(Restrictions.Eq("Id", dn));

			return criteria.List<DNContact>();
		}

        #endregion

    } // End DNContactManager Class
} // End namespace
