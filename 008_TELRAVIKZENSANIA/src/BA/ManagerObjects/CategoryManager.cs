/*
 * Gives Category records a manager on ManagerBase, adding one lookup that lists categories under a
 * given parent through the ParentCategoryID association.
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
	/// Category的管理类。
	/// </summary>
	public class CategoryManager : ManagerBase<Category, int>
	{		
    public CategoryManager()
    {
    }
    
    public CategoryManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins ParentCategoryID as an association and matches its Id to the argument. Root
        /// categories with no parent are never returned. The result holds direct children only,
        /// unpaged.
        /// </summary>
        public IList<Category> GetByParentCategoryID(System.Int32 parentCategoryID)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(Category));
            ICriteria parentCategoryCriteria = criteria.CreateCriteria("ParentCategoryID");
            parentCategoryCriteria.Add(Restrictions.Eq("Id", parentCategoryID));
            return criteria.List<Category>();
        }
        
        
	}
}
