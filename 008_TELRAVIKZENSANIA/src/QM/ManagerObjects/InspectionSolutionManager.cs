using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects
{
	/// <summary>
	/// Implements object that manages all operations related to the InspectionSolution.
	/// </summary>
	public class InspectionSolutionManager : ManagerBase<InspectionSolution, int>
	{
		/// <summary>
		/// Returns the highest value found over the given solution's details.
		/// </summary>
		public int GetMaxLineNumberById(int iaId)
		{
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionSolutionDetail));
			ICriteria cri = criteria.CreateCriteria("InspectionSolution");
			cri.Add(Expression.Eq("Id", iaId));
			criteria.SetProjection(NHibernate.Criterion.Projections.Max("LineNumber"));
			// Max over no rows yields null, which Convert.ToInt32 turns into 0, so a solution
			// without details returns 0.
			return Convert.ToInt32(criteria.UniqueResult());
		}
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionSolutionManager.
		/// </summary>
		public InspectionSolutionManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionSolutionManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionSolutionManager(INHibernateSession session) : base(session) {}
		#endregion  

		#region GetBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionSolution' by InspectionSolution.BGEntity.
		/// </summary>
		/// <param name="bGEntity"></param>
		/// <returns></returns>
		public IList<InspectionSolution> GetByBGID(int bGEntity)
		{
			// Inner join on BGEntity, so solutions with no entity are never returned, and an
			// unmatched id gives an empty list.
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionSolution));
			ICriteria criBGEntity = criteria.CreateCriteria("BGEntity");
		    criBGEntity.Add(Expression.Eq("Id", bGEntity));
			return criteria.List<InspectionSolution>();
		}

	    #endregion
	}

}
