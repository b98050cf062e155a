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
	/// Implements object that manages all operations related to the InspectionKPI.
	/// </summary>
	public class InspectionKPIManager : ManagerBase<InspectionKPI, int>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionKPIManager.
		/// </summary>
		public InspectionKPIManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionKPIManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionKPIManager(INHibernateSession session) : base(session) {}
		#endregion  

		#region FindBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionKPI' by InspectionKPI.Inspection.
		/// </summary>
		/// <param name="inspection"></param>
		/// <returns></returns>
		public IList<InspectionKPI> GetByInspectionID(int inspection)
		{
			// Joins the Inspection association and filters on its Id, so KPIs with no inspection
			// are left out.
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionKPI));
			ICriteria criInspection = criteria.CreateCriteria("Inspection");
			criInspection.Add(Expression.Eq("Id", inspection));
			return criteria.List<InspectionKPI>();
		}
		#endregion

		#region GetBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionKPI' by InspectionKPI.InspectionDetail.
		/// </summary>
		/// <param name="inspectionDetail"></param>
		/// <returns></returns>
		public IList<InspectionKPI> GetByInspectionDetailID(int inspectionDetail)
		{
			// Same pattern over InspectionDetail. Both lookups return an empty list, not null,
			// when nothing matches.
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionKPI));
			ICriteria criInspectionDetail = criteria.CreateCriteria("InspectionDetail");
			criInspectionDetail.Add(Expression.Eq("Id", inspectionDetail));
			return criteria.List<InspectionKPI>();
		}

		#endregion
	}

}
