/*
 * Manages roles and the privileges granted to them on top of ManagerBase. Each grant, revoke and
 * delete method works through a newly built RoleManager and persists by calling CommitChanges on
 * that same manager, not on this instance. The name and code checks report whether a value is
 * still free.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Exception.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for RoleManager.
	/// </summary>
	public class RoleManager : ManagerBase<Role, int>
	{
		#region add right to role and remove
			/// <summary>
			/// Adds the privilege found by PriId without checking whether the role already has it;
			/// the change is stored only by rm.CommitChanges.
			/// </summary>
			public void AddPriToRole(int RoleId, int PriId)
			{
				RoleManager rm = new RoleManager();
				PrivilegeManager pm = new PrivilegeManager();
        		Role	role   = rm.GetById(RoleId);
        		role.BaPrivileges.Add(pm.GetById(PriId));
        		rm.CommitChanges();
        	}
        	public void AddAllPriToRole(int RoleId)
        	{
				RoleManager	rm = new RoleManager();
				PrivilegeManager pm = new PrivilegeManager();
        		Role	role = rm.GetById(RoleId);
	   			IList<Privilege> allpris = pm.GetAll();
	   			IList<Privilege> privileges = role.BaPrivileges; 
	   			int[] SelectedIds = privileges.Select(p => 
	   				{return p.Id;}).ToArray();
   				// Keeps privileges not yet granted whose Id is 100 or more. For example, with 99,
   				// 100 and 150 available and 150 already granted, only 100 is added.
   				var ps =	allpris.Where(p => 
   					{return !SelectedIds.Contains(p.Id)  && !(p.Id < 100);}).ToList();
   				foreach (Privilege privilege in ps)
   				{
   					role.BaPrivileges.Add(privilege);
   				}
   				rm.CommitChanges();
    		}
			public void RemovePris(int RoleId, int PriId)
			{
				RoleManager rm = new RoleManager();
				Role role = rm.LoadById(RoleId);

				// ToList copies the matches first, because removing from BaPrivileges while
				// enumerating that same collection would break the enumeration.
				role.BaPrivileges.Where(p => { return p.Id == PriId; }).ToList().Each(
                    p => { role.BaPrivileges.Remove(p); });
				rm.CommitChanges();
			}
			
			public void RemoveAllPris(int RoleId)
			{
				RoleManager rm = new RoleManager();
				PrivilegeManager pm = new PrivilegeManager();
        		Role	role = rm.GetById(RoleId);
                IList<Privilege> allpris = pm.GetAll(); 
        		IList<Privilege> myPris = role.BaPrivileges;
        		var shouldselectPris =  myPris.ToList();
        		//查找只能删除的权限
        		int[] myIds = myPris.Where(p => { return p.Id > 100; }).Select(p => { return p.Id; }).ToArray();
        		foreach(int i in myIds)
        		{
        			role.BaPrivileges.Remove(pm.GetById(i));	
        		}
        		
					
				rm.CommitChanges();
          	}

		#endregion

		#region manage role
            
			/// <summary>
			/// Returns true when no role has this exact name, so true means the name is free.
			/// </summary>
			public bool validateRoleName(string RoleName)
			{
				bool flag = true;
				RoleManager rm = new RoleManager();
				Role	role = rm.GetUniqueByCriteria(Filter.Equal("RoleName", RoleName));
				if (role != null) //角色存在
				{
					flag = false;
				}
				return flag;
			}
			public bool validateRoleCode(string RoleCode)
			{
				bool flag = true;
				RoleManager rManage = new RoleManager();
				Role role = rManage.GetUniqueByCriteria(Filter.Equal("RoleCode", RoleCode));
				if (role != null) //角色代码存在
				{
					flag = false;
				}
				return flag;
			}
			/// <summary>
			/// Returns an empty string on success or the exception text when the role is in use.
			/// The commit sits inside the try, so an in-use error raised there is caught too; other
			/// exceptions propagate.
			/// </summary>
			public string DeleteRoleInfo(int rid)
			{
				RoleManager rm = new RoleManager();
        		string strex = string.Empty;
        		Role	role   = rm.GetById(rid);
        		try
        		{
					rm.Delete(role);
					rm.CommitChanges();
        		} 
        		catch(EntityInuseException ex)  
        		{
					strex = ex.ToString();    
        		}
        		return strex;
        	}
			public string MuDeleteGroup(int rid)
			{
				string strex = string.Empty;
				RoleManager rm = new RoleManager();
				Role role = rm.GetById(rid);
				try
				{
					rm.Delete(role);					
				} 
				catch(EntityInuseException ex)  
				{
					strex = ex.ToString();    
				}
				// CommitChanges runs after the try, so it also runs when Delete reported the role
				// in use, and an exception it raises is not caught here.
				rm.CommitChanges();
				return strex;
			}	
		#endregion

   		public RoleManager()
		{
		}
		
		public RoleManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<Role> GetByEntityID(int entity)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(Role)).CreateCriteria("Entity").Add(Restrictions.Eq("Id", entity)).
					List<Role>();
             
            
        }
                
      }

}
