/*
 * Looks up the KPI settings of an inspection solution, keyed by solution ID, solution detail ID
 * and KPI ID, through the framework's Search helper. One method fetches the single setting row for
 * all three keys. The other loads the KPI objects set up for one solution detail, with one
 * KPIManager load per row. Both return null when no rows match.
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
	/// Implements object that manages all operations related to the InspectionSolutionKPI.
	/// </summary>
	public class InspectionSolutionKPIManager : ManagerBase<InspectionSolutionKPI, int>
	{
		#region FindBy Methods

		/// <summary>
		/// Finds objects in table 'InspectionSolutionKPI' by InspectionSolutionKPI.InspectionSolutionID, InspectionSolutionKPI.InspectionSolutionDetailID and InspectionSolutionKPI.KPIID .
		/// </summary>
		/// <param name="inspectionSolutionID"></param>
		/// <param name="inspectionSolutionDetailID"></param>
		/// <param name="kPIID"></param>
		/// <returns></returns>
		public InspectionSolutionKPI GetByInspectionSolutionID(int inspectionSolutionID, int inspectionSolutionDetailID, int kPIID)
		{
            Search<InspectionSolutionKPI> search = new Search<InspectionSolutionKPI>();
            // The three conditions are the same properties InspectionSolutionKPI names as its
            // logic identity, so this finds the row for one KPI within one solution detail.
            search.AddCondition(Expression.Eq("InspectionSolutionID", inspectionSolutionID)).AddCondition(Expression.Eq("InspectionSolutionDetailID", inspectionSolutionDetailID))
                .AddCondition(Expression.Eq("KPIID", kPIID));
            ZENSANIAList<InspectionSolutionKPI> asset = search.List();
            if (asset.Items.Count > 0)
            {
                // If duplicate rows exist, only the first result is returned.
                return asset.Items[0];
            }
            return null;
		}
        
		public List<KPI> GetInspectionSolutionKPI(int inspectionSolutionID, int inspectionSolutionDetailID)
		{
            Search<InspectionSolutionKPI> search = new Search<InspectionSolutionKPI>();
            // KPIID is left out here, unlike the lookup above, so every KPI row under this
            // solution detail matches.
            search.AddCondition(Expression.Eq("InspectionSolutionID", inspectionSolutionID))
                .AddCondition(Expression.Eq("InspectionSolutionDetailID", inspectionSolutionDetailID));
            ZENSANIAList<InspectionSolutionKPI> list = search.List();
            if (list.Items.Count > 0)
            {
                List<KPI> kpis = new List<KPI>();
                foreach (InspectionSolutionKPI kpi in list.Items)
                {
                    // Each row costs a separate LoadById call on a new KPIManager, so 3 matching
                    // rows give 3 loads, added in the order the search returned them.
                    kpis.Add(new KPIManager().LoadById(kpi.KPIID));
                }
                return kpis;
            }
            return null;            
		}
	    #endregion  
	
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionSolutionKPIManager.
		/// </summary>
		public InspectionSolutionKPIManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionSolutionKPIManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionSolutionKPIManager(INHibernateSession session) : base(session) {}
		#endregion  
	}

}
