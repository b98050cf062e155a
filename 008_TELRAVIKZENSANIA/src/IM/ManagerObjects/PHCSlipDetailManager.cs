/*
 * Reads PHCSlipDetail lines with NHibernate criteria queries. Each method joins one association
 * (Item, StdItem, StorageArea or PHCSlip) and restricts its Id to the argument. Every call starts
 * a new criteria from the base manager's session, so calls are independent. Results are unordered;
 * an empty list means no match.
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
/// The generic arguments tie the base manager to PHCSlipDetail with an Int32 key.
/// </summary>
public class PHCSlipDetailManager : ManagerBase<PHCSlipDetail,System.Int32>
    {
        
        public PHCSlipDetailManager()
            :base()
        {
        }
        
        public PHCSlipDetailManager(INHibernateSession session)
            : base(session)
        {
        }
        public System.Collections.Generic.IList<PHCSlipDetail> GetByItemID(int  item)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipDetail));
		 	 // The join to Item is an inner join, so lines without an Item are not returned.
		 	 ICriteria _itemCriteria=_criteria.CreateCriteria("Item");
		 	 _itemCriteria.Add(Expression.Eq("Id",item));
		 	// The root criteria is listed, giving detail lines rather than Items.
		 	return _criteria.List<PHCSlipDetail>();
        }

        public System.Collections.Generic.IList<PHCSlipDetail> GetByStdItemID(int  stdItem)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipDetail));
		 	 // Same pattern, joined through StdItem.
		 	 ICriteria _stdItemCriteria=_criteria.CreateCriteria("StdItem");
		 	 _stdItemCriteria.Add(Expression.Eq("Id",stdItem));
		 	return _criteria.List<PHCSlipDetail>();
        }

        public System.Collections.Generic.IList<PHCSlipDetail> GetByStorageAreaID(int  storageArea)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipDetail));
		 	 // Joined through StorageArea.
		 	 ICriteria _storageAreaCriteria=_criteria.CreateCriteria("StorageArea");
		 	 _storageAreaCriteria.Add(Expression.Eq("Id",storageArea));
		 	return _criteria.List<PHCSlipDetail>();
        }

        public System.Collections.Generic.IList<PHCSlipDetail> GetByPHCSlipID(int  pHCSlip)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipDetail));
		 	 // Returns every detail line of one slip; PHCSlipManager.GetMaxLineNumberById queries
		 	 // the same association.
		 	 ICriteria _pHCSlipCriteria=_criteria.CreateCriteria("PHCSlip");
		 	 _pHCSlipCriteria.Add(Expression.Eq("Id",pHCSlip));
		 	return _criteria.List<PHCSlipDetail>();
        }
    }
}
