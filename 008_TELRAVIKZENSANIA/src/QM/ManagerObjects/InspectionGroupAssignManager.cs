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
	/// Implements object that manages all operations related to the InspectionGroupAssign.
	/// </summary>
	public class InspectionGroupAssignManager : ManagerBase<InspectionGroupAssign, int>
	{
		#region FindBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionSolution' by InspectionGroupAssign.InspectionGroupCode.
		/// </summary>
		/// <param name="inspectionGroupCode"></param>
		/// <returns></returns>
		public List<InspectionSolution> GetByInspectionGroupCode(int inspectionGroupCode)
		{
			// This returns the linked solutions rather than the assignment rows themselves.
			Search<InspectionGroupAssign> search = new Search<InspectionGroupAssign>();
			search.AddCondition(Expression.Eq("InspectionGroupCode", inspectionGroupCode));
			ZENSANIAList<InspectionGroupAssign> list = search.List();
			List<InspectionSolution> inspectionSolutions = new List<InspectionSolution>();
			// No match returns null instead of an empty list, so callers must check for null.
			if (list.Items.Count > 0)
			{
				foreach (InspectionGroupAssign inspectionGroupAssign in list.Items)
				{
					// A solution assigned more than once under the code appears once per
					// assignment. An assignment with no solution adds a null entry.
					inspectionSolutions.Add(inspectionGroupAssign.InspectionSolution);

				}
				return inspectionSolutions;
			}
			return null;
		}
	    #endregion  
	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionGroupAssignManager.
		/// </summary>
		public InspectionGroupAssignManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionGroupAssignManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionGroupAssignManager(INHibernateSession session) : base(session) {}
		#endregion  

		#region GetBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionGroupAssign' by InspectionGroupAssign.InspectionSolution.
		/// </summary>
		/// <param name="inspectionSolution"></param>
		/// <returns></returns>
		public IList<InspectionGroupAssign> GetByInspectionSolutionID(int inspectionSolution)
		{
			// Inner join on the solution association. The result is an empty list, never null,
			// when nothing matches.
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(InspectionGroupAssign));
			ICriteria criInspectionSolution = criteria.CreateCriteria("InspectionSolution");
			criInspectionSolution.Add(Expression.Eq("Id", inspectionSolution));
			return criteria.List<InspectionGroupAssign>();
		}
        #endregion
	}
}
