/*
 * Reads PHCSlipCriteria records with NHibernate criteria queries. Each method joins one
 * association (Category, StorageArea or PHCSlip) and keeps rows whose associated Id equals the
 * argument. Queries are rebuilt on every call from the base manager's session, so nothing carries
 * over between them.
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
/// The generic arguments tie the base manager to PHCSlipCriteria with an Int32 key.
/// </summary>
public class PHCSlipCriteriaManager : ManagerBase<PHCSlipCriteria,System.Int32>
    {
        
        public PHCSlipCriteriaManager()
            :base()
        {
        }
        
        public PHCSlipCriteriaManager(INHibernateSession session)
            : base(session)
        {
        }
        public System.Collections.Generic.IList<PHCSlipCriteria> GetByCategoryID(int  category)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipCriteria));
		 	 // The inner join to Category means rows without a Category never match.
		 	 ICriteria _categoryCriteria=_criteria.CreateCriteria("Category");
		 	 _categoryCriteria.Add(Expression.Eq("Id",category));
		 	return _criteria.List<PHCSlipCriteria>();
        }

        public System.Collections.Generic.IList<PHCSlipCriteria> GetByStorageAreaID(int  storageArea)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipCriteria));
		 	 // Joined through StorageArea; the restriction tests the storage area's Id.
		 	 ICriteria _storageAreaCriteria=_criteria.CreateCriteria("StorageArea");
		 	 _storageAreaCriteria.Add(Expression.Eq("Id",storageArea));
		 	return _criteria.List<PHCSlipCriteria>();
        }

        public System.Collections.Generic.IList<PHCSlipCriteria> GetByPHCSlipID(int  pHCSlip)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipCriteria));
		 	 // Returns all criteria rows that belong to one PHCSlip.
		 	 ICriteria _pHCSlipCriteria=_criteria.CreateCriteria("PHCSlip");
		 	 _pHCSlipCriteria.Add(Expression.Eq("Id",pHCSlip));
		 	return _criteria.List<PHCSlipCriteria>();
        }
    }
}
