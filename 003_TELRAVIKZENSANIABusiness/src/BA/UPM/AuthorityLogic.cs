/*
 * Stores authority records, each linking a role (SourceType "R") or privilege (SourceType "P") to
 * an owner identified by ObjectType and ObjectID. It also builds the two lists a selection screen
 * needs for one owner. GetAuthorityInfo sends role requests to GetRoleInfo and privilege requests
 * to GetPrivilegeInfo. Each of these first gathers a candidate pool one level above the owner,
 * then queries what the owner itself holds. It returns the owner's own entries under Temporary and
 * the rest of the pool under Available. Every method is static and creates its own managers, so
 * calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA.UPM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using Log4PostSharp;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.Business.BA.UPM
{
    /// <summary>
    /// Description: Authority business
    /// </summary>
    public class AuthorityLogic
    {
        [Log(AttributeExclude = true)]
        /// <summary>
        /// Add the Lookup To Database
        /// </summary>
        /// <returns></returns>
        public static void AddAuthority(List<AuthorityDTO> listAuthority)
        {
            // One manager serves the whole list. Each DTO is converted and saved on its own, in
            // list order, so an exception stops the loop after the earlier items have been saved.
            AuthorityManager _manager = new AuthorityManager();
            foreach (AuthorityDTO ser in listAuthority)
            {
                _manager.SaveOrUpdate(AuthorityFactory.ConvertDTOToDomain(ser));
            }
        }

        [Log(AttributeExclude = true)]
        /// <summary>
        /// Remove Authority
        /// </summary>
        /// <returns></returns>
        public static void RemoveAutority(List<Int32> ids)
        {
            AuthorityManager _manager = new AuthorityManager();
            Authority _domain = new Authority();
            // Each id is loaded and the loaded object is then passed to Delete, costing one load
            // and one delete per id. An empty list deletes nothing.
            foreach (Int32 id in ids)
            {
                _domain = _manager.LoadById(id);
                _manager.Delete(_domain);
            }
        }

        [Log(AttributeExclude = true)]
        /// <summary>
        /// Get Lookup List
        /// </summary>
        /// <returns></returns>
        public static List<AuthorityDTO> GetAuthorityList(List<Filter> filters)
        {
            List<AuthorityDTO> list = new List<AuthorityDTO>();
            AuthorityManager _manager = new AuthorityManager();
            // No paging options are passed; only Items from the manager's result is used, and the
            // filters decide which records come back.
            List<Authority> _list = _manager.GetByCriteria(filters).Items.ToList();
      
            foreach (Authority list_temp in _list)
            {
                list.Add(AuthorityFactory.ConvertDomainToDTO(list_temp));
            }

            return list;
        }

        /// <summary>
        /// Returns null for any AuthorityClass other than Role and Privilege, so callers must
        /// handle a null dictionary.
        /// </summary>
        [Log(AttributeExclude = true)]
        public static Dictionary<SelectOption, List<AuthorityDTO>> GetAuthorityInfo(Int32 objectID, AuthorityType type, AuthorityClass _class)
        {
            switch (_class)
            {
                case AuthorityClass.Role:
                    return GetRoleInfo(objectID, type);
                case AuthorityClass.Privilege:
                    return GetPrivilegeInfo(objectID, type);
            }
            return null;
        }

        /// <summary>
        /// Collects the role authorities held by one owner. The AuthorityType is turned into the
        /// stored ObjectType value by the factory, then the query filters on that, on the owner id
        /// and on SourceType "R". Results are returned as DTOs in the order the manager gives them.
        /// </summary>
        private static List<AuthorityDTO> getAllSelectRole(Int32 objectID, AuthorityType type)
        {
            List<AuthorityDTO> authorityList = new List<AuthorityDTO>();
            AuthorityManager _manager = new AuthorityManager();
            //get all selected role             
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("ObjectType", AuthorityFactory.ConvertAuthorityType(type)));
            filters.Add(Filter.Equal("ObjectID", objectID));
            filters.Add(Filter.Equal("SourceType", "R"));

            List<Authority> list = _manager.GetByCriteria(filters).Items.ToList();
            foreach (Authority list_temp in list)
            {
                authorityList.Add(AuthorityFactory.ConvertDomainToDTO(list_temp));
            }
            return authorityList;
        }

        private static Dictionary<SelectOption, List<AuthorityDTO>> GetRoleInfo(Int32 objectID, AuthorityType type)
        {
            Dictionary<SelectOption, List<AuthorityDTO>> result = new Dictionary<SelectOption, List<AuthorityDTO>>();
            List<AuthorityDTO> listSilverRole = new List<AuthorityDTO>();
            List<AuthorityDTO> listSelectedRole = new List<AuthorityDTO>();
            List<AuthorityDTO> listUnSelectRole = new List<AuthorityDTO>();
            // Builds the pool the owner can choose from. For System it is every role from
            // RoleLogic, wrapped as DTOs with Id and SourceAuthorityID 0. For Company, an entity
            // whose BGEntity id equals its own id takes the System-level roles stored under its
            // PCCode. For example, entity 7 with BGEntity 7 queries System with ObjectID set to
            // its PCCode, while entity 12 with BGEntity 7 queries the Company roles of 7. A user
            // group uses its BGEntity and a user uses its Entity, both queried at Company level.
            // Any other type leaves the pool empty.
            switch (type)
            {
                case AuthorityType.System:
                    List<RoleSimpleDTO> silver_roles = RoleLogic.GetALLSimpleRole();
                    foreach (RoleSimpleDTO ser in silver_roles)
                    {
                        listSilverRole.Add(new AuthorityDTO { Id = 0, SourceID = ser.ID, SourceCode = ser.Code, SourceName = ser.Name, SourceAuthorityID = 0, SourceType = "R", });
                    }
                    break;
                case AuthorityType.Company:
                    EntityManager _entityManager = new EntityManager();
                    Int32 _systemId = _entityManager.LoadById(objectID).BGEntity.Id;
                    if (_systemId == objectID) //if this role for company  only contains PCCode
                    {
                        //that means, this objectID is the company 's id, we must get they all roles and privileges
                        listSilverRole = getAllSelectRole(_entityManager.LoadById(objectID).PCCode, AuthorityType.System);
                    }
                    else
                        listSilverRole = getAllSelectRole(_entityManager.LoadById(objectID).BGEntity.Id, AuthorityType.Company);
                    break;
                case AuthorityType.UserGroup:
                    UserGroupManager _userGroupManager = new UserGroupManager();
                    listSilverRole = getAllSelectRole(_userGroupManager.LoadById(objectID).BGEntity.Id, AuthorityType.Company);
                    break;
                case AuthorityType.User:
                    UserManager _userManager = new UserManager();
                    listSilverRole = getAllSelectRole(_userManager.LoadById(objectID).Entity.Id, AuthorityType.Company);
                    break;
            }

            //get all selected role 
            listSelectedRole = getAllSelectRole(objectID, type).Where(p => p.SourceID > 100).ToList();
            result.Add(SelectOption.Temporary, listSelectedRole);

            //get all unselected role 
            listUnSelectRole = listSilverRole.Except(listSelectedRole, new AuthorityDTOComparer()).Where(p => p.SourceID > 100).ToList();
            result.Add(SelectOption.Available, listUnSelectRole);
            return result;
        }

        /// <summary>
        /// Same query as getAllSelectRole, but it matches SourceType "P" to return the privileges
        /// held by the owner.
        /// </summary>
        private static List<AuthorityDTO> getAllSelectPrivilege(Int32 objectID, AuthorityType type)
        {
            List<AuthorityDTO> authorityList = new List<AuthorityDTO>();
            AuthorityManager _manager = new AuthorityManager();
            //get all selected privilege 
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("ObjectType", AuthorityFactory.ConvertAuthorityType(type)));
            filters.Add(Filter.Equal("ObjectID", objectID));
            filters.Add(Filter.Equal("SourceType", "P"));

            List<Authority> list = _manager.GetByCriteria(filters).Items.ToList();
            foreach (Authority list_temp in list)
            {
                authorityList.Add(AuthorityFactory.ConvertDomainToDTO(list_temp));
            }
            return authorityList;
        }

        private static Dictionary<SelectOption, List<AuthorityDTO>> GetPrivilegeInfo(Int32 objectID, AuthorityType type)
        {
            Dictionary<SelectOption, List<AuthorityDTO>> result = new Dictionary<SelectOption, List<AuthorityDTO>>();
            List<AuthorityDTO> listSilverPrivilege = new List<AuthorityDTO>();
            List<AuthorityDTO> listSelectedPrivilege = new List<AuthorityDTO>();
            List<AuthorityDTO> listUnSelectPrivilege = new List<AuthorityDTO>();
            // Chooses the privilege pool with the same rules as for roles: PrivilegeLogic supplies
            // the System pool, and the Company, UserGroup and User cases query the parent entity's
            // privileges.
            switch (type)
            {
                case AuthorityType.System:
                    List<PrivilegeSimpleDTO> silver_privileges = PrivilegeLogic.GetAllPrivilegeSimple();
                    foreach (PrivilegeSimpleDTO ser in silver_privileges)
                    {
                        listSilverPrivilege.Add(new AuthorityDTO { Id = 0, SourceID = ser.ID, SourceCode = ser.Code, SourceName = ser.Name, SourceAuthorityID = 0 });
                    }
                    break;
                case AuthorityType.Company:
                    EntityManager _entityManager = new EntityManager();
                    Int32 _systemId = _entityManager.LoadById(objectID).BGEntity.Id;
                    if (_systemId == objectID) //if this privilege for company  only contains PCCode
                    {
                        //that means, this objectID is the company 's id, we must get they all roles and privileges
                        listSilverPrivilege = getAllSelectPrivilege(_entityManager.LoadById(objectID).PCCode, AuthorityType.System);
                    }
                    else
                        listSilverPrivilege = getAllSelectPrivilege(_entityManager.LoadById(objectID).BGEntity.Id, AuthorityType.Company);
                    break;
                case AuthorityType.UserGroup:
                    UserGroupManager _userGroupManager = new UserGroupManager();
                    listSilverPrivilege = getAllSelectPrivilege(_userGroupManager.LoadById(objectID).BGEntity.Id, AuthorityType.Company);
                    break;
                case AuthorityType.User:
                    UserManager _userManager = new UserManager();
                    listSilverPrivilege = getAllSelectPrivilege(_userManager.LoadById(objectID).Entity.Id, AuthorityType.Company);
                    break;
            }

            //get all selected Privileges 
            listSelectedPrivilege = getAllSelectPrivilege(objectID, type).Where(p => p.SourceID >= 100).OrderByDescending(p => p.SourceCode).ToList();
            result.Add(SelectOption.Temporary, listSelectedPrivilege);

            //get all unselected Privileges
            listUnSelectPrivilege = listSilverPrivilege.Except(listSelectedPrivilege, new AuthorityDTOComparer()).Where(p => p.SourceID >= 100).OrderByDescending(p => p.SourceCode).ToList();
            result.Add(SelectOption.Available, listUnSelectPrivilege);
            return result;
        }
    }
}
