/*
 * Finds InvTransferDetail rows by item, standard item or InvTransfer. Each method builds a
 * criteria on InvTransferDetail, adds an inner-join sub-criteria on the named association,
 * restricts its Id to the argument and lists the matching detail rows.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System.Collections.Generic;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.Common.Collections;
                  
    public class InvTransferDetailManager :  ManagerBase<InvTransferDetail, int>
    {
        public InvTransferDetailManager() : base()
        {
        }

        public InvTransferDetailManager(INHibernateSession session) : base(session)
        {
        }
                
                                                	                /// <summary>
                                                	                /// An Id that no Item has returns an empty list, not
                                                	                /// an exception.
                                                	                /// </summary>
                                                	                public IList<InvTransferDetail> GetByItemID(int item)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvTransferDetail));
            	ICriteria ats0 = criteria.CreateCriteria("Item");
                ats0.Add(Restrictions.Eq("Id", item));
                return criteria.List<InvTransferDetail>();
            }
                		
                                    	                public IList<InvTransferDetail> GetByStdItemID(int stdItem)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvTransferDetail));
            	ICriteria ats0 = criteria.CreateCriteria("StdItem");
                ats0.Add(Restrictions.Eq("Id", stdItem));
                return criteria.List<InvTransferDetail>();
            }
                		
                                    	                /// <summary>
                                    	                /// Lists all detail lines of one InvTransfer, in
                                    	                /// database order because no ordering is set.
                                    	                /// </summary>
                                    	                public IList<InvTransferDetail> GetByInvTransferID(int invTransfer)
            {
            	ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InvTransferDetail));
            	ICriteria ats0 = criteria.CreateCriteria("InvTransfer");
                ats0.Add(Restrictions.Eq("Id", invTransfer));
                return criteria.List<InvTransferDetail>();
            }
                }
}
