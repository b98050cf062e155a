using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// Manager for the BusinessObject PR	 
    /// </summary>   
    public class PRManager : ManagerBase <PR, int>
    {
		///<summary>
		/// The constructor
		///</summary>
        public PRManager():base()
        { }

        ///<summary>
        /// The constructor
        ///</summary>	
		///<param name="session"> The session to be used</param>
        public PRManager(INHibernateSession session):base(session)
        { }

		///<summary>
		///Returns a collection list	, search criteria: BuyerEntity
		///</summary>	
		///<param name="buyerEntity"> The id of BuyerEntity</param>
        public IList<PR> GetByBuyerID(int buyerEntity)
        {
            // Joins the BuyerEntity association and matches its Id. This is an inner join, so rows
            // without a BuyerEntity are excluded. The method name says BuyerID, but the string
            // must stay the mapped property name BuyerEntity.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("BuyerEntity");
            subCriteria.Add(Restrictions.Eq("Id", buyerEntity));

            // Unordered, and empty when nothing matches.
            return criteria.List<PR>();
        }

		///<summary>
		///Returns a collection list	, search criteria: Entity
		///</summary>	
		///<param name="entity"> The id of Entity</param>
        public IList<PR> GetByEntityID(int entity)
        {
            // Same pattern on Entity.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<PR>();
        }

		///<summary>
		///Returns a collection list	, search criteria: PurchaseEntity
		///</summary>	
		///<param name="purchaseEntity"> The id of PurchaseEntity</param>
        public IList<PR> GetByPurchaseEntityID(int purchaseEntity)
        {
            // Same pattern on PurchaseEntity.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("PurchaseEntity");
            subCriteria.Add(Restrictions.Eq("Id", purchaseEntity));

            return criteria.List<PR>();
        }

		///<summary>
		///Returns a collection list	, search criteria: ShipToEntity
		///</summary>	
		///<param name="shipToEntity"> The id of ShipToEntity</param>
        public IList<PR> GetByShipToID(int shipToEntity)
        {
            // Same pattern on ShipToEntity, though the method is named GetByShipToID.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("ShipToEntity");
            subCriteria.Add(Restrictions.Eq("Id", shipToEntity));

            return criteria.List<PR>();
        }

		///<summary>
		///Returns a collection list	, search criteria: PRDeptDepartment
		///</summary>	
		///<param name="pRDeptDepartment"> The id of PRDeptDepartment</param>
        public IList<PR> GetByPRDeptID(int pRDeptDepartment)
        {
            // Filters on the PRDeptDepartment association, not a property named PRDept. Keep the
            // string in step with the mapping.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("PRDeptDepartment");
            subCriteria.Add(Restrictions.Eq("Id", pRDeptDepartment));

            return criteria.List<PR>();
        }

		///<summary>
		///Returns a collection list	, search criteria: PREmployee
		///</summary>	
		///<param name="pREmployee"> The id of PREmployee</param>
        public IList<PR> GetByPREmployeeID(int pREmployee)
        {
            // Same pattern on PREmployee.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("PREmployee");
            subCriteria.Add(Restrictions.Eq("Id", pREmployee));

            return criteria.List<PR>();
        }

		///<summary>
		///Returns a collection list	, search criteria: PRType
		///</summary>	
		///<param name="pRType"> The id of PRType</param>
        public IList<PR> GetByPRTypeID(int pRType)
        {
            // Same pattern on PRType. Rows with no PRType are excluded by the inner join.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PR));
            ICriteria subCriteria = criteria.CreateCriteria("PRType");
            subCriteria.Add(Restrictions.Eq("Id", pRType));

            return criteria.List<PR>();
        }

	}
} 
