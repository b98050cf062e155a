/*
 * Reads Offer rows through NHibernate criteria queries on the session from Session. One query
 * finds the highest line number among an offer's OfferDetail rows. The others each join one
 * Entity-typed association of Offer and keep the offers whose related entity has the given Id.
 * Each call builds and runs its own criteria, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;

using NHibernate;
using NHibernate.Criterion;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects
{
	public class OfferManager : ManagerBase<Offer, int>
	{
        /// <summary>
        /// Joins OfferDetail to its Offer, keeps the rows of offerId and projects MAX(LineNum).
        /// With no detail rows the aggregate is null, and Convert.ToInt32(null) gives 0. So an
        /// offer whose lines are numbered 1, 2 and 5 yields 5, and an offer with no lines yields 0.
        /// </summary>
        public int GetMaxLineNumberById(int offerId)
	    {
	        return
	            Convert.ToInt32(Session.GetISession().CreateCriteria(typeof (OfferDetail)).CreateCriteria("Offer").Add(
	                Expression.Eq("Id", offerId)).SetProjection(Projections.Max("LineNum")).UniqueResult());
	    }
		#region frame code
		
		public OfferManager() {}
		
		public OfferManager(INHibernateSession session) : base(session){}
				
		#endregion // frame code
		
        /// <summary>
        /// The nested CreateCriteria joins the named association, so the Eq on Id filters the
        /// related entity's key, not the offer's own. An Id with no match returns an empty list;
        /// the other finders below work the same way.
        /// </summary>
        public IList<Offer> GetByBillToID(int billToEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("BillToEntity")
                .Add(Expression.Eq("Id", billToEntity))
                .List<Offer>();
		}
		
        public IList<Offer> GetByBuyerID(int buyerEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("BuyerEntity")
                .Add(Expression.Eq("Id", buyerEntity))
                .List<Offer>();
		}
		
        public IList<Offer> GetByCarrierID(int carrierEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("CarrierEntity")
                .Add(Expression.Eq("Id", carrierEntity))
                .List<Offer>();
		}
		
        public IList<Offer> GetByEntityID(int entity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("Entity")
                .Add(Expression.Eq("Id", entity))
                .List<Offer>();
		}
		
        public IList<Offer> GetBySellerID(int sellerEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("SellerEntity")
                .Add(Expression.Eq("Id", sellerEntity))
                .List<Offer>();
		}
		
        public IList<Offer> GetByShipFromID(int shipFromEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("ShipFromEntity")
                .Add(Expression.Eq("Id", shipFromEntity))
                .List<Offer>();
		}
		
        public IList<Offer> GetByShipToID(int shipToEntity)
        {
            return Session.GetISession().CreateCriteria(typeof(Offer))
                .CreateCriteria("ShipToEntity")
                .Add(Expression.Eq("Id", shipToEntity))
                .List<Offer>();
		}
	}
}
