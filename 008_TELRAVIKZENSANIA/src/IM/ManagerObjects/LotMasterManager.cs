/*
 * Reads LotMaster records with NHibernate criteria, each method filtering on the Id of one
 * associated object through an inner join on that association. Every call builds its own query
 * from the base manager's session. Matches come back unordered, or as an empty list when none
 * exist.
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
/// The generic arguments tie the base manager to LotMaster with an Int32 key.
/// </summary>
public class LotMasterManager : ManagerBase<LotMaster,System.Int32>
    {
        
        public LotMasterManager()
            :base()
        {
        }
        
        public LotMasterManager(INHibernateSession session)
            : base(session)
        {
        }
        /// <summary>
        /// The method name says BGID, but the association joined is BGEntity; the argument is that
        /// entity's Id.
        /// </summary>
        public System.Collections.Generic.IList<LotMaster> GetByBGID(int  bGEntity)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(LotMaster));
		 	 ICriteria _bGEntityCriteria=_criteria.CreateCriteria("BGEntity");
		 	 _bGEntityCriteria.Add(Expression.Eq("Id",bGEntity));
		 	return _criteria.List<LotMaster>();
        }

        public System.Collections.Generic.IList<LotMaster> GetByItemID(int  item)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(LotMaster));
		 	 // The inner join to Item leaves out lots with no Item.
		 	 ICriteria _itemCriteria=_criteria.CreateCriteria("Item");
		 	 _itemCriteria.Add(Expression.Eq("Id",item));
		 	return _criteria.List<LotMaster>();
        }

        public System.Collections.Generic.IList<LotMaster> GetByStdItemID(int  stdItem)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(LotMaster));
		 	 // Joined through StdItem instead of Item.
		 	 ICriteria _stdItemCriteria=_criteria.CreateCriteria("StdItem");
		 	 _stdItemCriteria.Add(Expression.Eq("Id",stdItem));
		 	return _criteria.List<LotMaster>();
        }
    }
}
