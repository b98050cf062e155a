/*
 * Looks up InvAdjustmentAllocDetail rows by one related record at a time: storage area, item,
 * standard item, adjustment or adjustment detail. Each method opens a new criteria on the
 * session's ISession, adds a sub-criteria on the named association, restricts that association's
 * Id to the argument and lists the root rows. CreateCriteria on an association path is an inner
 * join by default. Rows whose association is null therefore never match, and an unknown id gives
 * an empty list rather than an error.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvAdjustmentAllocDetailManager :  ManagerBase<InvAdjustmentAllocDetail, int>
    {
        public InvAdjustmentAllocDetailManager() : base()
        {
        }

        public InvAdjustmentAllocDetailManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                /// <summary>
                                                	                /// The association path string must match the mapped
                                                	                /// property name exactly; a misspelt path fails only
                                                	                /// when the query runs, not at compile time.
                                                	                /// </summary>
                                                	                public IList<InvAdjustmentAllocDetail> GetByStorageAreaID(int storageArea)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentAllocDetail));
            	// ats0 is used only to hold the restriction. Results are listed from the root
            	// criteria, so the list holds InvAdjustmentAllocDetail objects, not StorageArea.
            	ICriteria ats0 = criteria.CreateCriteria("StorageArea");
                ats0.Add(Restrictions.Eq("Id", storageArea));
                return criteria.List<InvAdjustmentAllocDetail>();
            }
                		
                                    	                public IList<InvAdjustmentAllocDetail> GetByItemID(int item)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentAllocDetail));
            	ICriteria ats0 = criteria.CreateCriteria("Item");
                ats0.Add(Restrictions.Eq("Id", item));
                return criteria.List<InvAdjustmentAllocDetail>();
            }
                		
                                    	                public IList<InvAdjustmentAllocDetail> GetByStdItemID(int stdItem)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentAllocDetail));
            	ICriteria ats0 = criteria.CreateCriteria("StdItem");
                ats0.Add(Restrictions.Eq("Id", stdItem));
                return criteria.List<InvAdjustmentAllocDetail>();
            }
                		
                                    	                public IList<InvAdjustmentAllocDetail> GetByInvAdjustmentID(int invAdjustment)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentAllocDetail));
            	ICriteria ats0 = criteria.CreateCriteria("InvAdjustment");
                ats0.Add(Restrictions.Eq("Id", invAdjustment));
                return criteria.List<InvAdjustmentAllocDetail>();
            }
                		
                                    	                /// <summary>
                                    	                /// Filters on the InvAdjustmentDetail association, so
                                    	                /// only allocations that point at that single detail
                                    	                /// line are returned.
                                    	                /// </summary>
                                    	                public IList<InvAdjustmentAllocDetail> GetByInvAdjustmentDetailID(int invAdjustmentDetail)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentAllocDetail));
            	ICriteria ats0 = criteria.CreateCriteria("InvAdjustmentDetail");
                ats0.Add(Restrictions.Eq("Id", invAdjustmentDetail));
                return criteria.List<InvAdjustmentAllocDetail>();
            }
                }
}
