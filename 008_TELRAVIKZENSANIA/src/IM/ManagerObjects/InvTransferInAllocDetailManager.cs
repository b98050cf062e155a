/*
 * Looks up InvTransferInAllocDetail records with NHibernate criteria queries, each one keyed on
 * the integer Id of a single associated entity. Every method builds a new criteria on the session
 * the base manager exposes. It then opens a sub-criteria on one association path, restricts that
 * path's Id and lists the matches. No query state is kept between calls, so they can run in any
 * order. Rows come back in no set order, and an Id that matches nothing yields an empty list.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System;
    using System.Collections.Generic;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

/// <summary>
/// The generic arguments tie the base manager to InvTransferInAllocDetail with an Int32 key.
/// </summary>
public class InvTransferInAllocDetailManager : ManagerBase<InvTransferInAllocDetail,System.Int32>
    {
        
        public InvTransferInAllocDetailManager()
            :base()
        {
        }
        
        /// <summary>
        /// Hands a caller-supplied session to the base, so the queries below run inside the session
        /// the caller already holds.
        /// </summary>
        public InvTransferInAllocDetailManager(INHibernateSession session)
            : base(session)
        {
        }
        public System.Collections.Generic.IList<InvTransferInAllocDetail> GetByItemID(int  item)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferInAllocDetail));
		 	 // Opening a sub-criteria on an association path joins to it, an inner join by default
		 	 // in NHibernate, so details whose Item is null never match.
		 	 ICriteria _itemCriteria=_criteria.CreateCriteria("Item");
		 	 _itemCriteria.Add(Expression.Eq("Id",item));
		 	// The list is taken from the root criteria, not from the sub-criteria, so the objects
		 	// returned are the details themselves rather than Items.
		 	return _criteria.List<InvTransferInAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferInAllocDetail> GetByStdItemID(int  stdItem)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferInAllocDetail));
		 	 // Same pattern as GetByItemID, joined through StdItem instead.
		 	 ICriteria _stdItemCriteria=_criteria.CreateCriteria("StdItem");
		 	 _stdItemCriteria.Add(Expression.Eq("Id",stdItem));
		 	return _criteria.List<InvTransferInAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferInAllocDetail> GetByStorageAreaID(int  storageArea)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferInAllocDetail));
		 	 // Joined through StorageArea; details without a storage area drop out of the join.
		 	 ICriteria _storageAreaCriteria=_criteria.CreateCriteria("StorageArea");
		 	 _storageAreaCriteria.Add(Expression.Eq("Id",storageArea));
		 	return _criteria.List<InvTransferInAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferInAllocDetail> GetByInvTransferID(int  invTransfer)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferInAllocDetail));
		 	 // Returns every allocation detail joined to the InvTransfer with this Id.
		 	 ICriteria _invTransferCriteria=_criteria.CreateCriteria("InvTransfer");
		 	 _invTransferCriteria.Add(Expression.Eq("Id",invTransfer));
		 	return _criteria.List<InvTransferInAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferInAllocDetail> GetByInvTransferDetailID(int  invTransferDetail)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferInAllocDetail));
		 	 // Narrows to a single transfer line rather than the whole transfer.
		 	 ICriteria _invTransferDetailCriteria=_criteria.CreateCriteria("InvTransferDetail");
		 	 _invTransferDetailCriteria.Add(Expression.Eq("Id",invTransferDetail));
		 	return _criteria.List<InvTransferInAllocDetail>();
        }
    }
}
