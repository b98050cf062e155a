/*
 * Loads User records through ManagerBase, with lookups by a Guid on the Users association, by
 * entity Id and by BGEntity Id. Each lookup joins one association and returns all users whose
 * associated record has that Id.
 */
using System;
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for UserManager.
	/// </summary>
	public class UserManager : ManagerBase<User, int>
	{
		
		public UserManager()
		{
		}
		
		public UserManager(INHibernateSession session) : base(session) {}  
        
        
        /// <summary>
        /// Unlike the other lookups, this one takes a Guid and matches it against the Id of the
        /// joined Users association, not against the int key of User.
        /// </summary>
        public IList<User> GetByUserId(Guid userUsers)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(User)).CreateCriteria("Users").Add(Restrictions.Eq("Id", userUsers)).
					List<User>();
             
            
        }
                
        public IList<User> GetByEntityID(int entity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(User)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<User>();
             
            
        }
                
        public IList<User> GetByBGID(int bGEntity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(User)).CreateCriteria("BGEntity").Add(Restrictions.Eq("Id", bGEntity)).
					List<User>();
             
            
        }
                
      }

}
