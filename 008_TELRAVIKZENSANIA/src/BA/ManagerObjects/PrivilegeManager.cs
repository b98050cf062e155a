/*
 * Loads Privilege records through ManagerBase and adds a lookup of privileges by their parent
 * privilege.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for PrivilegeManager.
	/// </summary>
	public class PrivilegeManager : ManagerBase<Privilege, int>
	{
		
		public PrivilegeManager()
		{
		}
		
		public PrivilegeManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Privilege> GetByParentPrivID(int parentPrivPrivilege)
        {
			 
           
            // The ParentPrivPrivilege association is joined, so only privileges whose parent has
            // this Id are returned; deeper levels are not included.
            return Session.GetISession().CreateCriteria(typeof(Privilege)).CreateCriteria("ParentPrivPrivilege").Add(Restrictions.Eq("Id", parentPrivPrivilege)).
					List<Privilege>();
             
            
        }
                
      }

}
