/*
 * Looks up InvTransferOutAllocDetail records with NHibernate criteria queries, each one keyed on
 * the Id of one associated object. Each method starts a new criteria from the base manager's
 * session and adds a sub-criteria on an association path. It restricts that path's Id and lists
 * the root entities that survive the join. Nothing is cached or shared between calls. A missing Id
 * yields an empty list rather than an error.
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
/// The generic arguments tie the base manager to InvTransferOutAllocDetail with an Int32 key.
/// </summary>
public class InvTransferOutAllocDetailManager : ManagerBase<InvTransferOutAllocDetail,System.Int32>
    {
        
        public InvTransferOutAllocDetailManager()
            :base()
        {
        }
        
        /// <summary>
        /// Uses the given session for every query instead of the one the parameterless base
        /// constructor sets up.
        /// </summary>
        public InvTransferOutAllocDetailManager(INHibernateSession session)
            : base(session)
        {
        }
        public System.Collections.Generic.IList<InvTransferOutAllocDetail> GetByItemID(int  item)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferOutAllocDetail));
		 	 // The sub-criteria performs an inner join to Item, so rows with no Item are not
		 	 // returned.
		 	 ICriteria _itemCriteria=_criteria.CreateCriteria("Item");
		 	 _itemCriteria.Add(Expression.Eq("Id",item));
		 	// Listing the root criteria returns the outbound allocation details, not the joined
		 	// Items.
		 	return _criteria.List<InvTransferOutAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferOutAllocDetail> GetByStdItemID(int  stdItem)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferOutAllocDetail));
		 	 // Same pattern, joined through StdItem.
		 	 ICriteria _stdItemCriteria=_criteria.CreateCriteria("StdItem");
		 	 _stdItemCriteria.Add(Expression.Eq("Id",stdItem));
		 	return _criteria.List<InvTransferOutAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferOutAllocDetail> GetByStorageAreaID(int  storageArea)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferOutAllocDetail));
		 	 // Joined through StorageArea; the Id comparison is on the storage area's own key.
		 	 ICriteria _storageAreaCriteria=_criteria.CreateCriteria("StorageArea");
		 	 _storageAreaCriteria.Add(Expression.Eq("Id",storageArea));
		 	return _criteria.List<InvTransferOutAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferOutAllocDetail> GetByInvTransferID(int  invTransfer)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferOutAllocDetail));
		 	 // Collects all outbound allocation details of one transfer.
		 	 ICriteria _invTransferCriteria=_criteria.CreateCriteria("InvTransfer");
		 	 _invTransferCriteria.Add(Expression.Eq("Id",invTransfer));
		 	return _criteria.List<InvTransferOutAllocDetail>();
        }

        public System.Collections.Generic.IList<InvTransferOutAllocDetail> GetByInvTransferDetailID(int  invTransferDetail)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(InvTransferOutAllocDetail));
		 	 // Narrows to the allocation rows of a single transfer line.
		 	 ICriteria _invTransferDetailCriteria=_criteria.CreateCriteria("InvTransferDetail");
		 	 _invTransferDetailCriteria.Add(Expression.Eq("Id",invTransferDetail));
		 	return _criteria.List<InvTransferOutAllocDetail>();
        }
    }
}
