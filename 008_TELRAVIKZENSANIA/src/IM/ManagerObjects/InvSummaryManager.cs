/*
 * Lists InvSummary rows whose entity, item, standard item or storage area has the given Id. Each
 * method creates a criteria on InvSummary and joins the one association through an inner-join
 * sub-criteria. It then restricts that association's Id and returns all matching summaries, or an
 * empty list.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvSummaryManager :  ManagerBase<InvSummary, int>
    {
        public InvSummaryManager() : base()
        {
        }

        public InvSummaryManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                /// <summary>
                                                	                /// Returns the entity's summaries across every item
                                                	                /// and storage area, with no further filter.
                                                	                /// </summary>
                                                	                public IList<InvSummary> GetByEntityID(int entity)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvSummary));
            	ICriteria ats0 = criteria.CreateCriteria("Entity");
                ats0.Add(Restrictions.Eq("Id", entity));
                return criteria.List<InvSummary>();
            }
                		
                                    	                /// <summary>
                                    	                /// The join on Item is an inner join, so summaries
                                    	                /// with no Item never appear in the result.
                                    	                /// </summary>
                                    	                public IList<InvSummary> GetByItemID(int item)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvSummary));
            	ICriteria ats0 = criteria.CreateCriteria("Item");
                ats0.Add(Restrictions.Eq("Id", item));
                return criteria.List<InvSummary>();
            }
                		
                                    	                public IList<InvSummary> GetByStdItemID(int stdItem)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvSummary));
            	ICriteria ats0 = criteria.CreateCriteria("StdItem");
                ats0.Add(Restrictions.Eq("Id", stdItem));
                return criteria.List<InvSummary>();
            }
                		
                                    	                /// <summary>
                                    	                /// The summaries are listed from the root criteria,
                                    	                /// not from the joined StorageArea.
                                    	                /// </summary>
                                    	                public IList<InvSummary> GetByStorageAreaID(int storageArea)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvSummary));
            	ICriteria ats0 = criteria.CreateCriteria("StorageArea");
                ats0.Add(Restrictions.Eq("Id", storageArea));
                return criteria.List<InvSummary>();
            }
                }
}
