/*
 * Gives Brand records a manager on ManagerBase, adding one lookup that filters brands by their
 * BGEntity association's Id.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// Brand的管理类。
	/// </summary>
	public class BrandManager : ManagerBase<Brand, int>
	{		
    public BrandManager()
    {
    }
    
    public BrandManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins BGEntity and restricts its Id to bGEntity. Brands with no BGEntity never match.
        /// Every match is returned unpaged and unordered.
        /// </summary>
        public IList<Brand> GetByBGID(System.Int32 bGEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Brand));
            ICriteria bGEntityCriteria = criteria.CreateCriteria("BGEntity");
            bGEntityCriteria.Add(Restrictions.Eq("Id", bGEntity));
            return criteria.List<Brand>();
        }
        
        
	}
}
