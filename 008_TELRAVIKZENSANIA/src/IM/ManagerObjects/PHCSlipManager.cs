/*
 * Reads PHCSlip headers by Entity Id and computes the highest LineNumber among one slip's detail
 * lines. Both methods build their own criteria from the base manager's session.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects
{
    using System;
    using System.Collections.Generic;
    using NHibernate;
    using NHibernate.Criterion;
    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

    public class PHCSlipManager : ManagerBase<PHCSlip,System.Int32>
    {
	/// <summary>
	/// Queries PHCSlipDetail, not PHCSlip, taking the maximum LineNumber over the lines joined to
	/// the slip with Id iaId.
	/// </summary>
	public int GetMaxLineNumberById(int iaId)
	{
		ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlipDetail));
		 	ICriteria _iaCriteria=_criteria.CreateCriteria("PHCSlip");
			_iaCriteria.Add(Expression.Eq("Id",iaId));
			// The Max projection reduces the query to one aggregate value, which UniqueResult
			// reads.
			_criteria.SetProjection(Projections.Max("LineNumber"));
			
		return Convert.ToInt32(_criteria.UniqueResult());
	}
	
        
        public PHCSlipManager()
            :base()
        {
        }
        
        public PHCSlipManager(INHibernateSession session)
            : base(session)
        {
        }
        public System.Collections.Generic.IList<PHCSlip> GetByEntityID(int  entity)
        {
       ICriteria _criteria=base.Session.GetISession().CreateCriteria(typeof(PHCSlip));
		 	 // The inner join to Entity leaves out slips with no Entity.
		 	 ICriteria _entityCriteria=_criteria.CreateCriteria("Entity");
		 	 _entityCriteria.Add(Expression.Eq("Id",entity));
		 	return _criteria.List<PHCSlip>();
        }
    }
}
