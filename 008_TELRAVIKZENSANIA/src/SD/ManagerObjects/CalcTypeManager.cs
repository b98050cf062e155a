using System.Collections.Generic;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
    public class CalcTypeManager : ManagerBase<CalcType, int>
    {
		/// <summary>
		/// Initializes a new instance of the CalcTypeManager class.
		/// </summary>
        public CalcTypeManager()
            : base() {}

		/// <summary>
		/// Initializes a new instance of the CalcTypeManager class.
		/// </summary>
		/// <param name="session">Session to query with</param>
        public CalcTypeManager(INHibernateSession session)
            : base(session) {}

        #region Custom Queries
		/// <summary>
		/// Returns every CalcType whose BGEntity has the given Id, in no set order. The list is
		/// empty when none match.
		/// </summary>
		public IList<CalcType> GetByBGID(int bGEntity)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(CalcType));

			// Joining the association is an inner join, so a CalcType without a BGEntity is never
			// returned. The restriction set here still applies when the root criteria is listed.
			ICriteria sCriteriaBGEntity = criteria.CreateCriteria("BGEntity");
			sCriteriaBGEntity.Add(Restrictions.Eq("Id", bGEntity));

			return criteria.List<CalcType>();
		}

        #endregion

    } // End CalcTypeManager Class
} // End namespace
