using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// GRManager
    /// </summary>
    public class GRManager : ManagerBase<GR, int>
    {
        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public GRManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public GRManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By GR.BillToEntity
        /// </summary>
        /// <param name="billToEntity">
        /// GR.BillToEntity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByBillToID(int billToEntity)
        {
            // Each lookup starts from a fresh criteria on GR and adds no ordering, so callers must
            // sort the result themselves if order matters.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            // The association path is a string checked only at run time, so it has to match the
            // mapped property name on GR exactly.
            ICriteria subCriteria = criteria.CreateCriteria("BillToEntity");
            // The restriction is on the joined entity's Id and the join is inner. Rows with no
            // BillToEntity never match, and an unmatched id yields an empty list.
            subCriteria.Add(Restrictions.Eq("Id", billToEntity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.BuyerEntity
        /// </summary>
        /// <param name="buyerEntity">
        /// GR.BuyerEntity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByBuyerID(int buyerEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            // This follows the same pattern as GetByBillToID but filters on BuyerEntity.
            ICriteria subCriteria = criteria.CreateCriteria("BuyerEntity");
            subCriteria.Add(Restrictions.Eq("Id", buyerEntity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.CarrierEntity
        /// </summary>
        /// <param name="carrierEntity">
        /// GR.CarrierEntity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByCarrierID(int carrierEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            ICriteria subCriteria = criteria.CreateCriteria("CarrierEntity");
            subCriteria.Add(Restrictions.Eq("Id", carrierEntity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.Entity
        /// </summary>
        /// <param name="entity">
        /// GR.Entity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByEntityID(int entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.SellerEntity
        /// </summary>
        /// <param name="sellerEntity">
        /// GR.SellerEntity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetBySellerID(int sellerEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            ICriteria subCriteria = criteria.CreateCriteria("SellerEntity");
            subCriteria.Add(Restrictions.Eq("Id", sellerEntity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.ShipFromEntity
        /// </summary>
        /// <param name="shipFromEntity">
        /// GR.ShipFromEntity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByShipFromID(int shipFromEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            // ShipFromEntity and ShipToEntity are separate associations. Swapping the strings
            // would still compile and would quietly return rows matched on the other party.
            ICriteria subCriteria = criteria.CreateCriteria("ShipFromEntity");
            subCriteria.Add(Restrictions.Eq("Id", shipFromEntity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.ShipToEntity
        /// </summary>
        /// <param name="shipToEntity">
        /// GR.ShipToEntity ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByShipToID(int shipToEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            ICriteria subCriteria = criteria.CreateCriteria("ShipToEntity");
            subCriteria.Add(Restrictions.Eq("Id", shipToEntity));

            return criteria.List<GR>();
        }

        /// <summary>
        /// Get By GR.Department
        /// </summary>
        /// <param name="department">
        /// GR.Department ID
        /// </param>
        /// <returns>
        /// IList<GR>
        /// </returns>
        public IList<GR> GetByDeptID(int department)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(GR));
            
            // The mapped property is Department even though the method is GetByDeptID. This string
            // must follow the mapping, not the method name.
            ICriteria subCriteria = criteria.CreateCriteria("Department");
            subCriteria.Add(Restrictions.Eq("Id", department));

            return criteria.List<GR>();
        }
        
        #endregion
    }
}
