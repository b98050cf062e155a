using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// Manager for the BusinessObject PRDetail	 
    /// </summary>   
    public class PRDetailManager : ManagerBase <PRDetail, int>
    {
		///<summary>
		/// The constructor
		///</summary>
        public PRDetailManager():base()
        { }

        ///<summary>
        /// The constructor
        ///</summary>	
		///<param name="session"> The session to be used</param>
        public PRDetailManager(INHibernateSession session):base(session)
        { }

		///<summary>
		///Returns a collection list	, search criteria: SellerEntity
		///</summary>	
		///<param name="sellerEntity"> The id of SellerEntity</param>
        public IList<PRDetail> GetBySellerID(int sellerEntity)
        {
            // CreateCriteria on the association adds an inner join, so details with no
            // SellerEntity never match. Restrictions.Eq on "Id" then filters on the joined
            // entity's key. The string must equal the mapped property name.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRDetail));
            ICriteria subCriteria = criteria.CreateCriteria("SellerEntity");
            subCriteria.Add(Restrictions.Eq("Id", sellerEntity));

            // No ordering is added, so rows come back in database order. An id with no match
            // yields an empty list.
            return criteria.List<PRDetail>();
        }

		///<summary>
		///Returns a collection list	, search criteria: Item
		///</summary>	
		///<param name="item"> The id of Item</param>
        public IList<PRDetail> GetByItemID(int item)
        {
            // Same join-and-match pattern on Item. Details with no Item are excluded.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRDetail));
            ICriteria subCriteria = criteria.CreateCriteria("Item");
            subCriteria.Add(Restrictions.Eq("Id", item));

            return criteria.List<PRDetail>();
        }

		///<summary>
		///Returns a collection list	, search criteria: StdItem
		///</summary>	
		///<param name="stdItem"> The id of StdItem</param>
        public IList<PRDetail> GetByStdItemID(int stdItem)
        {
            // Same pattern on StdItem.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRDetail));
            ICriteria subCriteria = criteria.CreateCriteria("StdItem");
            subCriteria.Add(Restrictions.Eq("Id", stdItem));

            return criteria.List<PRDetail>();
        }

		///<summary>
		///Returns a collection list	, search criteria: PR
		///</summary>	
		///<param name="pr"> The id of PR</param>
        public IList<PRDetail> GetByPRID(int pr)
        {
            // Same pattern on PR, returning every detail under that one id.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRDetail));
            ICriteria subCriteria = criteria.CreateCriteria("PR");
            subCriteria.Add(Restrictions.Eq("Id", pr));

            return criteria.List<PRDetail>();
        }

	}
} 
