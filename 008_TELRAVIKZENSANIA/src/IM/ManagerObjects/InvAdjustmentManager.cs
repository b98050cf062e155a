/*
 * Reads InvAdjustment data. GetMaxLineNumberById looks through an adjustment's InvAdjustmentDetail
 * rows and returns their highest LineNumber. The GetBy methods list adjustments whose entity,
 * partner entity, storage area or department has the given Id. Each query restricts the joined
 * association's Id through an inner-join sub-criteria and then lists or projects from the root
 * criteria.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System;
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
     
    public class InvAdjustmentManager :  ManagerBase<InvAdjustment, int>
    {
        /// <summary>
        /// 取得最大行号
        /// </summary>
        public int GetMaxLineNumberById(int iaId)
        {
            // The query runs against InvAdjustmentDetail, not InvAdjustment, and is joined back to
            // its InvAdjustment so that only that adjustment's lines count.
            ICriteria c = Session.GetISession().CreateCriteria(typeof(InvAdjustmentDetail));
            ICriteria ats0 = c.CreateCriteria("InvAdjustment");
            ats0.Add(Restrictions.Eq("Id", iaId));

            c.SetProjection(Projections.Max("LineNumber"));
            return Convert.ToInt32(c.UniqueResult());
        }     
        
    
        public InvAdjustmentManager() : base()
        {
        }

        public InvAdjustmentManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                public IList<InvAdjustment> GetByEntityID(int entity)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustment));
            	ICriteria ats0 = criteria.CreateCriteria("Entity");
                ats0.Add(Restrictions.Eq("Id", entity));
                return criteria.List<InvAdjustment>();
            }
                		
                                    	                public IList<InvAdjustment> GetByPartnerEntityID(int partnerEntity)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustment));
            	ICriteria ats0 = criteria.CreateCriteria("PartnerEntity");
                ats0.Add(Restrictions.Eq("Id", partnerEntity));
                return criteria.List<InvAdjustment>();
            }
                		
                                    	                public IList<InvAdjustment> GetByStorageAreaID(int storageArea)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustment));
            	ICriteria ats0 = criteria.CreateCriteria("StorageArea");
                ats0.Add(Restrictions.Eq("Id", storageArea));
                return criteria.List<InvAdjustment>();
            }
                		
                                    	                /// <summary>
                                    	                /// The name says Dept, but the method joins the
                                    	                /// Department association, and the argument is that
                                    	                /// department's Id.
                                    	                /// </summary>
                                    	                public IList<InvAdjustment> GetByDeptID(int department)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvAdjustment));
            	ICriteria ats0 = criteria.CreateCriteria("Department");
                ats0.Add(Restrictions.Eq("Id", department));
                return criteria.List<InvAdjustment>();
            }
                }
}
