/*
 * Looks up inspection solution detail rows, each pairing a solution ID with a standard task ID,
 * through the framework's Search helper. One method returns the detail row for one solution and
 * task pair. The other gathers the standard tasks linked to a solution by fetching each one by ID.
 * Both return null rather than an empty list when nothing matches, so callers must check for null.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects
{
	/// <summary>
	/// Implements object that manages all operations related to the InspectionSolutionDetail.
	/// </summary>
	public class InspectionSolutionDetailManager : ManagerBase<InspectionSolutionDetail, int>
	{
		#region FindBy Methods

		/// <summary>
		/// Finds by criteria 'InspectionSolutionDetail' by InspectionSolutionDetail.
		/// </summary>
		/// <param name="inspectionSolutionID"></param>
		/// <param name="stdTaskID"></param>
		/// <returns></returns>
		public InspectionSolutionDetail GetInspectionSolutionDetail(int inspectionSolutionID, int stdTaskID)
		{
            Search<InspectionSolutionDetail> search = new Search<InspectionSolutionDetail>();
            // Both conditions are chained onto the same search, so a row must match the solution
            // ID and the task ID together.
            search.AddCondition(Expression.Eq("InspectionSolutionID", inspectionSolutionID)).AddCondition(Expression.Eq("StdTaskID", stdTaskID));
            ZENSANIAList<InspectionSolutionDetail> asset = search.List();
            if (asset.Items.Count > 0)
            {
                // If several rows match, only the first is returned, and this query sets no
                // ordering that decides which row that is.
                return asset.Items[0];
            }
            return null;
		}
		public List<StdTask> GetByInspectionSolutionId(int inspectionSolutionId)
        {
            Search<InspectionSolutionDetail> search = new Search<InspectionSolutionDetail>();
            search.AddCondition(Expression.Eq("InspectionSolutionID", inspectionSolutionId));
            ZENSANIAList<InspectionSolutionDetail> list = search.List();
            List<StdTask> std = new List<StdTask>();
            if (list.Items.Count > 0)
            {
				foreach (InspectionSolutionDetail eaa in list.Items)
				{
					// Each detail row needs its own fetch through a new StdTaskManager, so 5
					// detail rows mean 5 lookups after the search, added in search order.
					std.Add(new StdTaskManager().GetById(eaa.StdTaskID));
					    
				}
                return std;
            }
            return null;
        }
	    #endregion  
	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionSolutionDetailManager.
		/// </summary>
		public InspectionSolutionDetailManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionSolutionDetailManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionSolutionDetailManager(INHibernateSession session) : base(session) {}
		#endregion  
	}

}
