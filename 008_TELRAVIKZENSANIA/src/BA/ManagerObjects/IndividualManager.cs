/*
 * Reads Individual records through NHibernate, extending the int-keyed ManagerBase with one finder
 * that selects individuals by the Id of their associated Entity.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class IndividualManager : ManagerBase<Individual, int>
    {
        public IndividualManager() {}
        public IndividualManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the Entity association as a subcriteria and keeps Individuals whose Entity Id
        /// equals entity. No match yields an empty list rather than null.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Individual> GetByEntityID(int entity)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Individual));
            ICriteria assocCrit = crit.CreateCriteria("Entity");
            assocCrit.Add(Restrictions.Eq("Id", entity));
            return crit.List<Individual>();
        }
    
    }
}
