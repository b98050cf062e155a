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
	/// Implements object that manages all operations related to the InspectionDetail.
	/// </summary>
	public class InspectionDetailManager : ManagerBase<InspectionDetail, int>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionDetailManager.
		/// </summary>
		public InspectionDetailManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionDetailManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionDetailManager(INHibernateSession session) : base(session) {}
		#endregion  

		#region FindBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionDetail' by InspectionDetail.StdTask.
		/// </summary>
		/// <param name="stdTask"></param>
		/// <returns></returns>
		public IList<InspectionDetail> GetByStdTaskID(int stdTask)
		{
			// CreateCriteria on the "StdTask" association joins it as an inner join, so details
			// with no task are never returned. "Id" refers to the task's own id.
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionDetail));
			ICriteria criStdTask = criteria.CreateCriteria("StdTask");
			criStdTask.Add(Expression.Eq("Id", stdTask));
			return criteria.List<InspectionDetail>();
		}
		#endregion

		#region GetBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionDetail' by InspectionDetail.Inspection.
		/// </summary>
		/// <param name="inspection"></param>
		/// <returns></returns>
		public IList<InspectionDetail> GetByInspectionID(int inspection)
		{
			// Same join pattern on "Inspection". An id with no matching details yields an empty
			// list, not null.
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionDetail));
			ICriteria criInspection = criteria.CreateCriteria("Inspection");
			criInspection.Add(Expression.Eq("Id", inspection));
			return criteria.List<InspectionDetail>();
		}

		#endregion
	}

}
