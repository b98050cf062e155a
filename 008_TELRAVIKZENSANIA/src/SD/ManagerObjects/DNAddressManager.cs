using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class DNAddressManager : ManagerBase<DNAddress, int>
    {
		/// <summary>
		/// Initializes a new instance of the DNAddressManager class.
		/// </summary>
        public DNAddressManager()
            : base() {}

		/// <summary>
		/// Initializes a new instance of the DNAddressManager class.
		/// </summary>
		/// <param name="session">Session to query with</param>
        public DNAddressManager(INHibernateSession session)
            : base(session) {}

        #region Custom Queries
		/// <summary>
		/// Returns all addresses of the DN with the given Id, unordered. The list is empty when
		/// there are none.
		/// </summary>
		public IList<DNAddress> GetByDNID(int dn)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(DNAddress));

			// Inner join to DN, so an address with no DN is never returned. The Id restriction on
			// this sub-criteria still filters the root list below.
			ICriteria sCriteriaDN = criteria.CreateCriteria("DN");
			sCriteriaDN.Add(Restrictions.Eq("Id", dn));

			return criteria.List<DNAddress>();
		}

        #endregion

    } // End DNAddressManager Class
} // End namespace
