/*
 * Loads Resource records through ManagerBase, with lookups by linked privilege Id and by parent
 * resource Id, each joining one association.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for ResourceManager.
	/// </summary>
	public class ResourceManager : ManagerBase<Resource, int>
	{
		
		public ResourceManager()
		{
		}
		
		public ResourceManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Resource> GetByPrivilegeID(int privilegePrivilege)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Resource)).CreateCriteria("Privilege").Add(Restrictions.Eq("Id", privilegePrivilege)).
					List<Resource>();
             
            
        }
                
        public IList<Resource> GetByParentResourceID(int parentResource)
        {
			 
           
            // Only resources whose ParentResource has this Id come back, which is one level of the
            // tree; lower levels need further calls with each child's Id.
            return Session.GetISession().CreateCriteria(typeof(Resource)).CreateCriteria("ParentResource").Add(Restrictions.Eq("Id", parentResource)).
					List<Resource>();
             
            
        }
                
      }

}
