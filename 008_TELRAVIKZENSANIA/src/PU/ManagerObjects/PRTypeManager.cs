using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects
{
    /// <summary>
    /// Manager for the BusinessObject PRType	 
    /// </summary>   
    public class PRTypeManager : ManagerBase <PRType, int>
    {
		///<summary>
		/// The constructor
		///</summary>
        public PRTypeManager():base()
        { }

        ///<summary>
        /// The constructor
        ///</summary>	
		///<param name="session"> The session to be used</param>
        public PRTypeManager(INHibernateSession session):base(session)
        { }

		///<summary>
		///Returns a collection list	, search criteria: BGEntity
		///</summary>	
		///<param name="bGEntity"> The id of BGEntity</param>
        public IList<PRType> GetByBGID(int bGEntity)
        {
            // Inner join on BGEntity, then a match on its Id, so this returns every type under one
            // BGEntity.
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PRType));
            ICriteria subCriteria = criteria.CreateCriteria("BGEntity");
            subCriteria.Add(Restrictions.Eq("Id", bGEntity));

            // No order is imposed. An unknown id gives an empty list.
            return criteria.List<PRType>();
        }
	}
} 
