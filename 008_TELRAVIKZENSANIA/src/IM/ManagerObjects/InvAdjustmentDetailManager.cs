/*
 * Finds InvAdjustmentDetail rows by their item, standard item, storage area or adjustment. Every
 * method builds a criteria on InvAdjustmentDetail, joins the named association through an
 * inner-join sub-criteria, matches its Id to the argument and returns all matching rows. When
 * nothing matches, the result is an empty list.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvAdjustmentDetailManager :  ManagerBase<InvAdjustmentDetail, int>
    {
        public InvAdjustmentDetailManager() : base()
        {
        }

        public InvAdjustmentDetailManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                public IList<InvAdjustmentDetail> GetByItemID(int item)
            {
            	// A fresh criteria is created on every call, so restrictions from one lookup never
            	// carry over to another.
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentDetail));
            	ICriteria ats0 = criteria.CreateCriteria("Item");
                ats0.Add(Restrictions.Eq("Id", item));
                return criteria.List<InvAdjustmentDetail>();
            }
                		
                                    	                public IList<InvAdjustmentDetail> GetByStdItemID(int stdItem)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentDetail));
            	ICriteria ats0 = criteria.CreateCriteria("StdItem");
                ats0.Add(Restrictions.Eq("Id", stdItem));
                return criteria.List<InvAdjustmentDetail>();
            }
                		
                                    	                /// <summary>
                                    	                /// Only the StorageArea's Id is compared; no field of
                                    	                /// the detail itself is filtered.
                                    	                /// </summary>
                                    	                public IList<InvAdjustmentDetail> GetByStorageAreaID(int storageArea)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentDetail));
            	ICriteria ats0 = criteria.CreateCriteria("StorageArea");
                ats0.Add(Restrictions.Eq("Id", storageArea));
                return criteria.List<InvAdjustmentDetail>();
            }
                		
                                    	                /// <summary>
                                    	                /// No ordering is added, so rows come back in
                                    	                /// database order rather than by LineNumber; callers
                                    	                /// needing line order must sort.
                                    	                /// </summary>
                                    	                public IList<InvAdjustmentDetail> GetByInvAdjustmentID(int invAdjustment)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustmentDetail));
            	ICriteria ats0 = criteria.CreateCriteria("InvAdjustment");
                ats0.Add(Restrictions.Eq("Id", invAdjustment));
                return criteria.List<InvAdjustmentDetail>();
            }
                }
}
