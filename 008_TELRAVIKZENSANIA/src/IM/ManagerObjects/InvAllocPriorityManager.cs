/*
 * Returns the InvAllocPriority records of one entity in two forms. GetInvAllocPrioritys returns a
 * ZENSANIAList built through a Search object. GetByEntityID returns an IList from an NHibernate
 * criteria with an inner-join sub-criteria on Entity.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
     
    public class InvAllocPriorityManager :  ManagerBase<InvAllocPriority, int>
    {
        /// <summary>
        /// 获取要货分配策略集合
        /// </summary>
        public ZENSANIAList<InvAllocPriority> GetInvAllocPrioritys(int entityId)
        {
            Search<InvAllocPriority> search = new Search<InvAllocPriority>();
            // Filters through the dotted path "Entity.Id" on the priority itself, instead of a
            // separate sub-criteria on Entity.
            search.AddCondition(Restrictions.Eq("Entity.Id", entityId));

            ZENSANIAList<InvAllocPriority> l = search.List();
            return l;
        }    
    
        public InvAllocPriorityManager() : base()
        {
        }

        public InvAllocPriorityManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                    public IList<InvAllocPriority> GetByEntityID(int entity)
            {
            	// An entity with no priorities gives an empty list.
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAllocPriority));
            	ICriteria ats0 = criteria.CreateCriteria("Entity");
                ats0.Add(Restrictions.Eq("Id", entity));
                return criteria.List<InvAllocPriority>();
            }
                		
                        }
}
