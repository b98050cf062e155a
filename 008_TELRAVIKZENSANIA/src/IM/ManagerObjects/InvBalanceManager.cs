/*
 * Lists InvBalance rows that match one related record: entity, item, storage area or standard
 * item. Each method starts a criteria on InvBalance from the session's ISession, adds an
 * inner-join sub-criteria on the association, restricts its Id to the argument and returns every
 * match, or an empty list.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvBalanceManager :  ManagerBase<InvBalance, int>
    {
        public InvBalanceManager() : base()
        {
        }

        public InvBalanceManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                /// <summary>
                                                	                /// Only one association is filtered per call;
                                                	                /// narrowing by both an entity and an item would need
                                                	                /// a combined criteria, which this class does not
                                                	                /// build.
                                                	                /// </summary>
                                                	                public IList<InvBalance> GetByEntityID(int entity)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvBalance));
            	ICriteria ats0 = criteria.CreateCriteria("Entity");
                ats0.Add(Restrictions.Eq("Id", entity));
                return criteria.List<InvBalance>();
            }
                		
                                    	                public IList<InvBalance> GetByItemID(int item)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvBalance));
            	ICriteria ats0 = criteria.CreateCriteria("Item");
                ats0.Add(Restrictions.Eq("Id", item));
                return criteria.List<InvBalance>();
            }
                		
                                    	                /// <summary>
                                    	                /// Returns balances for every item in the storage
                                    	                /// area, with no item or quantity filter.
                                    	                /// </summary>
                                    	                public IList<InvBalance> GetByStorageAreaID(int storageArea)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvBalance));
            	ICriteria ats0 = criteria.CreateCriteria("StorageArea");
                ats0.Add(Restrictions.Eq("Id", storageArea));
                return criteria.List<InvBalance>();
            }
                		
                                    	                /// <summary>
                                    	                /// StdItem is a separate association from Item, so
                                    	                /// GetByStdItemID and GetByItemID filter on different
                                    	                /// joins.
                                    	                /// </summary>
                                    	                public IList<InvBalance> GetByStdItemID(int stdItem)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvBalance));
            	ICriteria ats0 = criteria.CreateCriteria("StdItem");
                ats0.Add(Restrictions.Eq("Id", stdItem));
                return criteria.List<InvBalance>();
            }
                }
}
