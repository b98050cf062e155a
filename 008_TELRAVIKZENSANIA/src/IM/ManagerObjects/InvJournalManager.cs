/*
 * Retrieves InvJournal rows by entity, item, standard item, storage area or InvSummary. Every
 * method follows the same steps. It opens a criteria on InvJournal and adds a sub-criteria on one
 * association, which NHibernate joins as an inner join. It then restricts the associated Id to the
 * argument and lists the root journal rows.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvJournalManager :  ManagerBase<InvJournal, int>
    {
        public InvJournalManager() : base()
        {
        }

        public InvJournalManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                public IList<InvJournal> GetByEntityID(int entity)
            {
            	// No ordering is added, so journal rows come back in database order, not by date.
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvJournal));
            	ICriteria ats0 = criteria.CreateCriteria("Entity");
                ats0.Add(Restrictions.Eq("Id", entity));
                return criteria.List<InvJournal>();
            }
                		
                                    	                public IList<InvJournal> GetByItemID(int item)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvJournal));
            	ICriteria ats0 = criteria.CreateCriteria("Item");
                ats0.Add(Restrictions.Eq("Id", item));
                return criteria.List<InvJournal>();
            }
                		
                                    	                /// <summary>
                                    	                /// The int argument is compared directly, so an Id
                                    	                /// that no StdItem has simply matches nothing.
                                    	                /// </summary>
                                    	                public IList<InvJournal> GetByStdItemID(int stdItem)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvJournal));
            	ICriteria ats0 = criteria.CreateCriteria("StdItem");
                ats0.Add(Restrictions.Eq("Id", stdItem));
                return criteria.List<InvJournal>();
            }
                		
                                    	                public IList<InvJournal> GetByStorageAreaID(int storageArea)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvJournal));
            	ICriteria ats0 = criteria.CreateCriteria("StorageArea");
                ats0.Add(Restrictions.Eq("Id", storageArea));
                return criteria.List<InvJournal>();
            }
                		
                                    	                /// <summary>
                                    	                /// Filters on the journal's InvSummary association;
                                    	                /// the inner join drops rows that have no InvSummary
                                    	                /// rather than matching them.
                                    	                /// </summary>
                                    	                public IList<InvJournal> GetByInvSummaryID(int invSummary)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvJournal));
            	ICriteria ats0 = criteria.CreateCriteria("InvSummary");
                ats0.Add(Restrictions.Eq("Id", invSummary));
                return criteria.List<InvJournal>();
            }
                }
}
