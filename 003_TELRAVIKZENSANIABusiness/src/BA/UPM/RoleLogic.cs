/*
 * Backs the role screens by passing calls to RoleManager, PrivilegeManager and EntityManager and
 * mapping roles and privileges to DTOs. Reads build a simple list, a paged summary, one role's
 * details, or the privileges a role holds and those it lacks. Writes create or update a role, then
 * add or remove privileges one at a time or all at once. Validation and deletion methods return
 * the manager's result unchanged. No state is kept between calls, and each method makes its own
 * managers.
 */
#region

using System.Collections.Generic;
using System.Linq;

#endregion

namespace TELRAVIK.ZENSANIA.Business.BA.UPM
{
    #region

    using System;
    using DataAccess.BA.ManagerObjects;
    using DataTransferObjects.BA;
    using DataTransferObjects.UPM;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.Common.Utility;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

    #endregion

    public class RoleLogic
    {
        public static List<RoleSimpleDTO> GetALLSimpleRole()
        {
            var iRet = new List<RoleSimpleDTO>();
            var roleMgr = new RoleManager();
            // Roles are ordered by Id and copied field by field into simple DTOs, without a
            // factory.
            var roles = roleMgr.GetAll().OrderBy(p => p.Id).ToList();

            foreach (var role in roles)
            {
                var rolsimple = new RoleSimpleDTO();
                rolsimple.ID = role.Id;
                rolsimple.Code = role.RoleCode;
                rolsimple.Name = role.RoleName;
                iRet.Add(rolsimple);
            }

            return iRet;
        }

        /// <summary>
        /// Role管理界面中的获取Role列表的方法
        /// </summary>
        public static ZENSANIAList<RoleDTO> GetRoleSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            using (var mgr = new RoleManager())
            {
                var result = new ZENSANIAList<RoleDTO>();
                // The manager applies paging and filters. TotalRecordCount is copied from its
                // result rather than counted from the converted Items.
                var list = mgr.GetByCriteria(pagingOption, filters);

                // Each role is converted with RoleFactory and appended in the order the manager
                // returned it.
                Framework.Common.Utility.LINQUtil.Each(
                    list.Items.Select(p => Factories.RoleFactory.ConvertDomainToDTO(p)),
                    p => result.Items.Add(p));
                result.TotalRecordCount = list.TotalRecordCount;
                return result;
            }
        }

        /// <summary>
        /// 用户Role编辑界面中的获取当前用户已有的权限列表和剩余权限列表的方法
        /// </summary>
        public static RolePrivilegeDTO GetPris(int RoleId)
        {
            var retPris = new RolePrivilegeDTO();

            var roleMgr = new RoleManager();
            var privMgr = new PrivilegeManager();

            var role = roleMgr.LoadById(RoleId);

            // An unknown RoleId raises ArgumentOutOfRangeException, the same as in
            // GetRoleInfoById.
            if (role == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of RoleId");
            }

            // Only privileges with Id 100 or above are listed, both here and in the unselected
            // list, so both lists cover the same range.
            retPris.SelectedPris = role.BaPrivileges.Where(p => p.Id>=100).Select(
                p => new PrivilegeSimpleDTO {ID = p.Id, Code = p.PrivilegeCode.ToString(), Name = p.PrivilegeName}).ToList();

            // Except uses the privilege type's equality to drop every privilege the role holds,
            // and it also removes duplicates. For example, if 100, 101 and 102 are in range and
            // the role holds 101, this list is 100 and 102.
            retPris.UnselectedPris = privMgr.GetAll().Where(p => p.Id >= 100).Except(role.BaPrivileges).Select(
                p => new PrivilegeSimpleDTO
                    {
                            ID = p.Id,
                            Code=p.PrivilegeCode.ToString(),
                            Name = p.PrivilegeName}).ToList();

            return retPris;
        }

        #region Role的创建和编辑的方法

        /// <summary>
        /// 用户Role编辑界面中的Save按钮对应的保存方法
        /// </summary>
        public static RoleDTO SaveOrCreate(RoleDTO Role)
        {
            var userMgr = new UserManager();
            Role role;
            using (var mgr = new RoleManager())
            {
                role = null;
                // An Id of 0 marks a new role, which takes its entity from the DTO's EntityID. An
                // existing role keeps its stored entity, and the DTO's EntityID is overwritten
                // with that entity's Id.
                if (Role.Id == 0)
                {
                    role = new Role();
                    var entityMgr = new EntityManager();                  
                    role.Entity = entityMgr.LoadById(Role.EntityID);

                }
                else
                {
                    role = mgr.LoadById(Role.Id);
                    Role.EntityID = role.Entity.Id;

                }
                role.RoleName = Role.RoleName;
                role.RoleCode = Role.RoleCode;
                role.RoleDesc = Role.RoleDesc;
                // Status goes through ToString and Int32.Parse, so its text must be a valid
                // integer or the parse throws.
                role.Status = Int32.Parse(Role.Status.ToString());


                mgr.SaveOrUpdate(role);
                // Only a new role copies its Id back after saving. The incoming DTO itself is
                // returned, not rebuilt from the saved role.
                if (Role.Id == 0)
                {
                    Role.Id = role.Id;
                }
                return Role;
            }
        }

        #endregion

        #region Role权限增加的方法

        /// <summary>
        /// 用户Role编辑界面中选择某一权限的加号对应的增加一个权限操作
        /// </summary>
        public static void AddPriToRole(int RoleId, int PriId)
        {
           
            using (var mgr = new RoleManager())
            {
                // Each add or remove method opens its own RoleManager and disposes it once the
                // single call returns.
                mgr.AddPriToRole(RoleId, PriId);
            }
        }
        

        /// <summary>
        /// 用户Role编辑界面中点击增加所有权限对应的增加所有权限的操作
        /// </summary>
        public static void AddAllPrisToRole(int RoleId)
        {
            using (var mgr = new RoleManager())
            {
                mgr.AddAllPriToRole(RoleId);
            }
        }
        #endregion
        #region Role权限删除的方法

        /// <summary>
        /// 用户Role编辑界面中的选定权限中点击某権限对应的减号之后的删除操作
        /// </summary>
        public static void RemovePris(int RoleId,int PriId)
        {
            using (var mgr = new RoleManager())
            {

                mgr.RemovePris(RoleId, PriId);

            }
        }


        /// <summary>
        /// 用户Role编辑界面中点击删除所有权限对应的操作
        /// </summary>
        public static void RemoveAllPris(int RoleId)
        {
            using (var mgr = new RoleManager())
            {

                mgr.RemoveAllPris(RoleId);

            }
        }
        #endregion
        #region Role数据新增和编辑的方法

        /// <summary>
        /// 通过Role ID取得此Role的详细情况
        /// </summary>
        public static RoleDTO GetRoleInfoById(int RoleId)
        {
            var retRole = new RoleDTO();
            var roleMgr = new RoleManager();
            Role role = roleMgr.LoadById(RoleId);
            // retRole is filled only when the role exists. Status is converted through its text
            // form, as in SaveOrCreate.
            if (role != null)
            {
                retRole.RoleCode = role.RoleCode;
                retRole.Id = role.Id;
                retRole.RoleName = role.RoleName;
                retRole.RoleDesc = role.RoleDesc;
                retRole.EntityID = role.Entity.Id;
                retRole.Status =int.Parse(role.Status.ToString());
            }
            else
            {
                throw new ArgumentOutOfRangeException("wrong value of RoleId");
            }

            return retRole;
        }

        #endregion
        #region 验证role name是否存在和是否可用的方法

        /// <summary>
        /// 验证role name是否存在和是否可用的方法
        /// </summary>
        public static bool validateRoleName(string RoleName)
        {
            var roleMgr = new RoleManager();

            // The manager's answer is returned as is, and this layer adds no checks of its own.
            bool isExist = roleMgr.validateRoleName(RoleName);
            return isExist;
        }
        #endregion

        #region 验证role 编码是否存在和是否可用的方法

        /// <summary>
        /// 验证role 编码是否存在和是否可用的方法
        /// </summary>
        public static bool validateRoleCode(string RoleCode)
        {
            var roleMgr = new RoleManager();

            bool isExist = roleMgr.validateRoleCode(RoleCode);
            return isExist;
        }

        #endregion

        #region Role删除的方法

        /// <summary>
        /// 删除的方法
        /// </summary>
        public static string DeleteRoleInfo(int rid)
        {
            string returnMessage = string.Empty;
            var roleMgr = new RoleManager();
                // The message string comes straight from RoleManager.DeleteRoleInfo.
                returnMessage = roleMgr.DeleteRoleInfo(rid);
            return returnMessage;
        }
        #endregion
        #region Role用户删除的方法

        public static string MuDeleteGroup(int rid)
        {
            string returnMessage = string.Empty;
            // As with DeleteRoleInfo, the manager's message is passed back unchanged.
            returnMessage = new RoleManager().MuDeleteGroup(rid);
            return returnMessage;
        }

        #endregion


    }
}
