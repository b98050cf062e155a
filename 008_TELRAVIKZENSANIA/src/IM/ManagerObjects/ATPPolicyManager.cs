/*
 * Looks up ATPPolicy records for one entity: GetByEntityID joins each policy to its Entity
 * association through a sub-criteria, filters on that entity's Id and returns the matches, or an
 * empty list when none match.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class ATPPolicyManager :  ManagerBase<ATPPolicy, int>
    {
        public ATPPolicyManager() : base()
        {
        }

        public ATPPolicyManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                public IList<ATPPolicy> GetByEntityID(int entity)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(ATPPolicy));
            	ICriteria ats0 = criteria.CreateCriteria("Entity");
                // The restriction sits on the sub-criteria, so "Id" means the joined Entity's Id,
                // not the policy's own.
                ats0.Add(Restrictions.Eq("Id", entity));
                return criteria.List<ATPPolicy>();
            }
                }
}
