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
	/// Implements object that manages all operations related to the Inspection.
	/// </summary>
	public class InspectionManager : ManagerBase<Inspection, int>
	{
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the InspectionManager.
		/// </summary>
		public InspectionManager() { }
		
		/// <summary>
		/// Initializes a new instance of the InspectionManager.
		/// </summary>
		/// <param name="session"></param>
		public InspectionManager(INHibernateSession session) : base(session) {}
		#endregion  

		#region FindBy Methods

		/// <summary>
		/// Finds objects in table 'Inspection' by Inspection.Entity.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public IList<Inspection> GetByEntityID(int entity)
		{
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Inspection));
			// CreateCriteria on an association joins it as an inner join, so inspections with no
			// Entity are never returned.
			ICriteria criEntity =criteria.CreateCriteria("Entity");
			// The restriction applies to the joined Entity's Id. The root criteria still lists
			// Inspection objects, and if nothing matches the result is an empty list.
			criEntity.Add(Expression.Eq("Id", entity));
			return criteria.List<Inspection>();
		}
		#endregion

		#region GetBy Methods

		/// <summary>
		/// Finds objects in table 'Inspection' by Inspection.Item.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public IList<Inspection> GetByItemID(int item)
		{
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Inspection));
			// Same pattern as GetByEntityID, joined through Item, so inspections with no Item are
			// excluded.
			ICriteria criEntity = criteria.CreateCriteria("Item");
			criEntity.Add(Expression.Eq("Id", item));
			return criteria.List<Inspection>();
		}

		/// <summary>
		/// Finds objects in table 'Inspection' by Inspection.InspectionSolution.
		/// </summary>
		/// <param name="inspectionSolution"></param>
		/// <returns></returns>
		public IList<Inspection> GetByInspectionSolutionID(int inspectionSolution)
		{
			ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Inspection));
			// Joined through InspectionSolution as an inner join, so inspections without one never
			// appear.
			ICriteria criInspectionSolution = criteria.CreateCriteria("InspectionSolution");
			criInspectionSolution.Add(Expression.Eq("Id", inspectionSolution));
			return criteria.List<Inspection>();
		}

	    #endregion
	}

}
