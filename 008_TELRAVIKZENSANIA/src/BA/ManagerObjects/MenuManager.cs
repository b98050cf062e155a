/*
 * Loads Menu records through the generic ManagerBase and adds three lookups by the Id of a related
 * entity, parent menu or resource. Each lookup joins one association and returns every matching
 * menu, or an empty list when none match.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for MenuManager.
	/// </summary>
	public class MenuManager : ManagerBase<Menu, int>
	{
		
		public MenuManager()
		{
		}
		
		public MenuManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Menu> GetByEntityID(int entity)
        {
			 
           
            // CreateCriteria on "Entity" opens an inner-join sub-criteria, so the Id restriction
            // applies to the joined entity and not to Menu; for example, 5 returns the menus whose
            // Entity.Id is 5.
            return Session.GetISession().CreateCriteria(typeof(Menu)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<Menu>();
             
            
        }
                
        public IList<Menu> GetByParentMenuID(int parentMenu)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Menu)).CreateCriteria("ParentMenu").Add(Restrictions.Eq("Id", parentMenu)).
					List<Menu>();
             
            
        }
                
        public IList<Menu> GetByResourceID(int resourceResource)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Menu)).CreateCriteria("Resource").Add(Restrictions.Eq("Id", resourceResource)).
					List<Menu>();
             
            
        }
                
      }

}
