using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// PRTManager
    /// </summary>
    public class PRTManager : ManagerBase<PRT, int>
    {
        /// <summary>
        /// GetMaxLineNumberById 
        /// </summary>
        /// <param name="prtId">
        /// PRT Id
        /// </param>
        /// <returns>
        /// LINENUM
        /// </returns>
        public int GetMaxLineNumberById(int prtId)
        {
            // This queries PRTDetail rather than PRT, restricted to details whose PRT has the
            // given Id.
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PRTDetail));
            ICriteria subCrieteria = criteria.CreateCriteria("PRT");
            subCrieteria.Add(Restrictions.Eq("Id", prtId));
            criteria.SetProjection(Projections.Max("LineNum"));
            // MAX over no rows is SQL NULL, and Convert.ToInt32(null) gives 0, so a PRT with no
            // details, or an unknown id, returns 0.
            return Convert.ToInt32(criteria.UniqueResult());
        }

        /// <summary>
        /// GetTotalAmountById
        /// </summary>
        /// <param name="prtId">
        /// PRT Id
        /// </param>
        /// <returns>
        /// decimal
        /// </returns>
        public decimal GetTotalAmountById(int prtId)
        {
            ICriteria criteria = Session.GetISession().CreateCriteria(typeof(PRTDetail));
            ICriteria subCrieteria = criteria.CreateCriteria("PRT");
            subCrieteria.Add(Restrictions.Eq("Id", prtId));
            // SUM over no rows is NULL, which Convert.ToDecimal turns into 0. SQL SUM skips null
            // amounts, so 10.50, 4.25 and null give 14.75.
            criteria.SetProjection(Projections.Sum("Amount"));
            return Convert.ToDecimal(criteria.UniqueResult());
        }

        #region Constructors

        /// <summary>
        /// Construction Method.
        /// </summary>
        public PRTManager() : base() { }

        /// <summary>
        /// Construction Method.
        /// </summary>
        /// <param name="session">
        /// INHibernateSession object
        /// </param>
        public PRTManager(INHibernateSession session) : base(session) { }

        #endregion

        #region One-to-Many reference
        
        /// <summary>
        /// Get By PRT.Entity
        /// </summary>
        /// <param name="entity">
        /// PRT.Entity ID
        /// </param>
        /// <returns>
        /// IList<PRT>
        /// </returns>
        public IList<PRT> GetByEntityID(int entity)
        {
            // This is an inner join on Entity, so PRTs with no Entity never match. An unknown id
            // gives an empty list.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRT));
            
            ICriteria subCriteria = criteria.CreateCriteria("Entity");
            subCriteria.Add(Restrictions.Eq("Id", entity));

            return criteria.List<PRT>();
        }

        /// <summary>
        /// Get By PRT.ReturnOrderType
        /// </summary>
        /// <param name="returnOrderType">
        /// PRT.ReturnOrderType ID
        /// </param>
        /// <returns>
        /// IList<PRT>
        /// </returns>
        public IList<PRT> GetByReturnOrderTypeID(int returnOrderType)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRT));
            
            // "ReturnOrderType" is resolved against the mapping only at run time.
            ICriteria subCriteria = criteria.CreateCriteria("ReturnOrderType");
            subCriteria.Add(Restrictions.Eq("Id", returnOrderType));

            return criteria.List<PRT>();
        }

        /// <summary>
        /// Get By PRT.SellerEntity
        /// </summary>
        /// <param name="sellerEntity">
        /// PRT.SellerEntity ID
        /// </param>
        /// <returns>
        /// IList<PRT>
        /// </returns>
        public IList<PRT> GetBySellerID(int sellerEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRT));
            
            ICriteria subCriteria = criteria.CreateCriteria("SellerEntity");
            subCriteria.Add(Restrictions.Eq("Id", sellerEntity));

            return criteria.List<PRT>();
        }
        
        #endregion
    }
}
