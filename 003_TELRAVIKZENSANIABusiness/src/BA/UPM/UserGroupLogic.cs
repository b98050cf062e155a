/*
 * Reads, saves and deletes user groups and edits each group's members, and lists its privileges
 * and roles, mapping domain objects from the manager classes into summary and simple DTOs. Every
 * method creates its own manager instances. Most load a group by id, then either copy fields into
 * a DTO or change one of its collections and commit through a manager. The listing methods pair a
 * "selected" list taken from the group with an "unselected" list, built with Except from all
 * candidates minus the group's own collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using User = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User;
using UserGroup = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.UserGroup;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.ZENSANIA.DataTransferObjects.Group;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA;
using TELRAVIK.Framework.Exception.DataAccess;
using Status = TELRAVIK.Framework.Common.Lookups.Status;

namespace TELRAVIK.ZENSANIA.Business.BA.UPM
{
    public class UserGroupLogic
    {
        /// <summary>
        /// Runs a paged, filtered query with the CreatedUser and BGEntity names passed along. Each
        /// group is mapped through ConvertDomainToDTO. The query's TotalRecordCount is copied over,
        /// not the page size, so callers can page through the full result.
        /// </summary>
        public ZENSANIAList<UserGroupSummaryDTO> GetGroupSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            UserGroupManager userGroupManager = new UserGroupManager();
            ZENSANIAList<UserGroupSummaryDTO> result = new ZENSANIAList<UserGroupSummaryDTO>();

            #region Query Criteria

            var summaryGroupList = userGroupManager.GetByCriteria(pagingOption, filters, new List<string> { "CreatedUser", "BGEntity" });

            #endregion

            // ConvertDomainToDTO reads CreatedUser, UpdatedUser and BGEntity, so a group lacking
            // any of them makes this throw NullReferenceException.
            summaryGroupList.Items.Select(p => { return ConvertDomainToDTO(p); }).Each(p => { result.Items.Add(p); });
            result.TotalRecordCount = summaryGroupList.TotalRecordCount;

            return result;
        }

        /// <summary>
        /// The manager is disposed by the using block. A missing group throws
        /// ArgumentOutOfRangeException instead of returning an empty DTO. Unlike
        /// ConvertDomainToDTO, this leaves the created and updated user names unfilled.
        /// </summary>
        public UserGroupSummaryDTO GetGroupDetail(int GroupId)
        {
            UserGroupSummaryDTO result = new UserGroupSummaryDTO();

            using (UserGroupManager ugm = new UserGroupManager())
            {
                UserGroup ugroup = ugm.LoadById(GroupId);

                if (ugroup != null)
                {
                    result.Id = ugroup.Id;
                    result.EntityId = ugroup.BGEntity.Id;
                    result.Status = ugroup.Status;
                    result.UserGroupDesc = ugroup.UserGroupDesc;
                    result.UserGroupName = ugroup.UserGroupName;
                    result.UpdatedUserID = ugroup.UpdatedUser.Id;
                    result.UpdatedDate = ugroup.UpdatedDate;
                    result.CreatedDate = ugroup.CreatedDate;
                    result.CreatedUserID = ugroup.CreatedUser.Id;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("wrong value of UserGroupId");
                }

            }
            return result;
        }
        /// <summary>
        /// Null input gives null output. This is the only mapping here that also fills
        /// UpdatedUserName and CreatedUserName.
        /// </summary>
        private UserGroupSummaryDTO ConvertDomainToDTO(UserGroup usergroup)
        {
            if (usergroup == null)
                return null;
            return new UserGroupSummaryDTO
            {
                Id = usergroup.Id,
                UserGroupName = usergroup.UserGroupName,
                UserGroupDesc = usergroup.UserGroupDesc,
                Status = usergroup.Status,
                CreatedUserID = usergroup.CreatedUser.Id,                
                CreatedDate = usergroup.CreatedDate,
                EntityId = usergroup.BGEntity.Id,
                UpdatedUserID = usergroup.UpdatedUser.Id,
                UpdatedDate = usergroup.UpdatedDate,
                UpdatedUserName = usergroup.UpdatedUser.UserName,
                CreatedUserName = usergroup.CreatedUser.UserName
            };

        }
        /// <summary>
        /// Returns an empty string on success. If the group is still in use, it returns the
        /// EntityInuseException text instead of throwing. Any other exception, including one from
        /// the load before the try, reaches the caller.
        /// </summary>
        public string DeleteGroupInfo(int gid)
        {
            UserGroupManager ugm = new UserGroupManager();
            string message = string.Empty;
            UserGroup userGroup = ugm.LoadById(gid);

            try
            {
                ugm.Delete(userGroup);
                ugm.CommitChanges();
            }
            catch (EntityInuseException e)
            {
                message = e.ToString();
            }
            return message;

        }

        /// <summary>
        /// An Id of 0 means a new group, whose entity, creation date and creator come from the DTO.
        /// For an existing group those three come from the stored group and are written back into
        /// the DTO, so callers cannot change them. The updated date and user, name, description and
        /// status always come from the DTO.
        /// </summary>
        public static UserGroupSummaryDTO SaveOrCreate(UserGroupSummaryDTO group)
        {
            UserManager um = new UserManager();
            UserGroupManager ugm = new UserGroupManager();

            UserGroup ugroup = null;
            if (group.Id == 0)
            {
                ugroup = new UserGroup();
                ugroup.BGEntity = new EntityManager().LoadById(group.EntityId);
                ugroup.CreatedDate = group.CreatedDate;
                ugroup.CreatedUser = um.LoadById(group.CreatedUserID);
            }
            else
            {
                ugroup = ugm.LoadById(group.Id);
                group.EntityId = ugroup.BGEntity.Id;
                group.CreatedUserID = ugroup.CreatedUser.Id;
                group.CreatedDate = ugroup.CreatedDate;
            }
            ugroup.UpdatedDate = group.UpdatedDate;
            ugroup.UpdatedUser = um.LoadById(group.UpdatedUserID);
            ugroup.UserGroupName = group.UserGroupName;
            ugroup.UserGroupDesc = group.UserGroupDesc;
            ugroup.Status = group.Status;

            // Only SaveOrUpdate is called here, with no CommitChanges as the membership methods
            // do.
            ugm.SaveOrUpdate(ugroup);

            // The id is copied back only for new groups, so the returned DTO carries the id the
            // saved group holds after SaveOrUpdate.
            if (group.Id == 0)
            {
                group.Id = ugroup.Id;
            }
            return group;
        }

        /// <summary>
        /// Looks up a group by exact name across all entities. A DTO is always returned; when
        /// nothing matches it is the freshly constructed one with no fields copied, so callers must
        /// tell "not found" from its contents rather than from null.
        /// </summary>
        public UserGroupSummaryDTO IsExist(string groupName)
        {
            UserGroupSummaryDTO result = new UserGroupSummaryDTO();
            using (UserGroupManager manager = new UserGroupManager())
            {
                List<Filter> filterList = new List<Filter>();

                filterList.Add(Filter.Equal("UserGroupName", groupName));

                ZENSANIAList<UserGroup> ZENSANIAList = manager.GetByCriteria(filterList);

                if (ZENSANIAList.Items.Count > 0)
                {
                    // If several groups share the name, only the first item returned is used.
                    UserGroup userGroup = ZENSANIAList.Items[0];

                    result.Id = userGroup.Id;
                    result.EntityId = userGroup.BGEntity.Id;
                    result.Status = userGroup.Status;
                    result.UserGroupDesc = userGroup.UserGroupDesc;
                    result.UserGroupName = userGroup.UserGroupName;
                    result.UpdatedUserID = userGroup.UpdatedUser.Id;
                    result.UpdatedDate = userGroup.UpdatedDate;
                    result.CreatedDate = userGroup.CreatedDate;
                    result.CreatedUserID = userGroup.CreatedUser.Id;
                }
            }

            return result;
        }

        /// <summary>
        /// Both filters must match, so the same name under a different BGEntity does not count as
        /// existing.
        /// </summary>
        public bool IsGroupExistInEntity(string groupName, int entityId)
        {
            UserGroupSummaryDTO result = new UserGroupSummaryDTO();
            List<Filter> filterList = new List<Filter>();

            filterList.Add(Filter.Equal("UserGroupName", groupName));
            filterList.Add(Filter.Equal("BGEntity.Id", entityId));
            UserGroupManager userGroupManager = new UserGroupManager();
            var ZENSANIAList = userGroupManager.GetByCriteria(filterList);

            return ZENSANIAList.Items.Count > 0;
        }
        /// <summary>
        /// There is no null or duplicate check. A missing group throws when BaUsers is read, and a
        /// user already in the group is added again to the collection.
        /// </summary>
        public static void AddUserToGroup(int GroupId, int UserId)
        {
            UserGroupManager ugm = new UserGroupManager();
            UserManager um = new UserManager();

            UserGroup ugroup = ugm.LoadById(GroupId);
            ugroup.BaUsers.Add(um.LoadById(UserId));
            ugm.CommitChanges();
        }

        /// <summary>
        /// Adds every user of the entity who is not yet a member, is active, has a positive id and
        /// belongs to an active entity. Example: entity users 3, 5 and 7, with 5 already a member
        /// and 7 inactive, results in only user 3 being added.
        /// </summary>
        public void AddAllUserToGroup(int GroupId, int EntityId)
        {

            UserManager um = new UserManager();
            UserGroupManager ugm = new UserGroupManager();

            UserGroup ugroup = ugm.LoadById(GroupId);
            IList<User> users = um.GetByEntityID(EntityId);

            IList<User> choiceUsers = ugroup.BaUsers;
            int[] selectedIds = choiceUsers.Select(p => p.Id).ToArray();

            var commonIds = users.Where(p => !selectedIds.Contains(p.Id) && p.Status == (int)Status.Active && p.Id >0 && p.Entity.Status == (int)Status.Active).ToList();
            
            foreach (var item in commonIds)
            {
                ugroup.BaUsers.Add(item);
            }
            // Changes are committed through the user manager here, not the group manager as in
            // AddUserToGroup.
            um.CommitChanges();
        }

        /// <summary>
        /// Removal relies on the collection's equality matching the user instance loaded by id
        /// against the member in BaUsers.
        /// </summary>
        public void RemoveUser(int GroupId, int UserId)
        {
            UserGroupManager ugm = new UserGroupManager();
            UserManager um = new UserManager();

            UserGroup ugroup = ugm.LoadById(GroupId);
            ugroup.BaUsers.Remove(um.LoadById(UserId));
            ugm.CommitChanges();
        }

        /// <summary>
        /// Removes every member who is not a primary admin, so primary admins stay in the group.
        /// </summary>
        public void RemoveAllUsers(int GroupId, int EntityId)
        {

            UserManager um = new UserManager();
            UserGroupManager ugm = new UserGroupManager();

            UserGroup ugroup = ugm.LoadById(GroupId);
            var  users = um.GetByEntityID(EntityId);
            var adminUsers = ugroup.BaUsers.Where(p => !p.IsPrimaryAdmin_Bool);
            adminUsers.ToList();
            // The ids are copied into an array first because adminUsers is a deferred query over
            // BaUsers. Removing from BaUsers while enumerating that query would change the
            // collection under the enumerator.
            int[] selectedIds = adminUsers.Select(p => p.Id).ToArray();

            foreach (var id in selectedIds)
            {
                ugroup.BaUsers.Remove(um.LoadById(id));
            }
            ugm.CommitChanges();
        }

        /// <summary>
        /// Resolves the entity to its BGEntity and lists all groups under that BGEntity as id/name
        /// pairs. An unknown entity id yields an empty list, not an exception.
        /// </summary>
        public List<GroupSimpleDTO> GetUserGroupsByEntityID(int _entityID)
        {
            var result = new List<GroupSimpleDTO>();
            UserGroupManager ugm = new UserGroupManager();
            EntityManager em = new EntityManager();
            Entity entity = em.LoadById(_entityID);
            if (entity != null)
            {
                int bgid = entity.BGEntity.Id;
                List<UserGroup> usergroups = ugm.GetByBGID(bgid).ToList();
                foreach (UserGroup u in usergroups)
                {
                    result.Add(new GroupSimpleDTO { Code = u.Id, Name = u.UserGroupName });
                }
            }
            return result;
        }

        /// <summary>
        /// Selected users are the group's members who are not primary admins. Unselected users are
        /// drawn from the group's BGEntity and must not be primary admins, must be active, must
        /// have a positive id, and must belong to an active entity whose id equals entityId.
        /// Current members are then removed with Except.
        /// </summary>
        public UsersDTO GetUsers(int GroupId, int entityId)
        {
            UsersDTO result = new UsersDTO();
            UserGroupManager ugm = new UserGroupManager();

            UserGroup ugroup = ugm.LoadById(GroupId);

            if (ugroup == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of GroupId");
            }
            result.SelectedUsers = ugroup.BaUsers.Where(p => p.IsPrimaryAdmin_Bool == false)
                        .Select(p => new UserSimpleDTO { Code = p.Id, Name = p.UserName, FullName = p.FullName }).ToList();

            result.UnselectedUsers = ugroup.BGEntity.BaUsersbybgid.Where(p => p.IsPrimaryAdmin_Bool == false && p.Status == (int)Status.Active && p.Id >0 && p.Entity.Status == (int)Status.Active && p.Entity.Id == entityId).Except(ugroup.BaUsers)

                .Select(p => new UserSimpleDTO { Code = p.Id, Name = p.UserName, FullName = p.FullName }).ToList();
            return result;
        }

        /// <summary>
        /// Both lists keep only privileges with Id of at least 100, so privilege 42 never appears
        /// while 150 does. Code is the id as a string. Unselected privileges are all privileges
        /// minus the group's own, removed with Except.
        /// </summary>
        public UserPrivilegesDTO GetPrivileges(int GroupId)
        {
            UserPrivilegesDTO result = new UserPrivilegesDTO();
            UserGroupManager ugm = new UserGroupManager();

            UserGroup ugroup = ugm.LoadById(GroupId);

            if (ugroup == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of GroupId");
            }
            result.SelectedPrivileges = ugroup.BAPrivileges
                 .Where(p => p.Id >= 100)
                 .Select(p => new PrivilegeSimpleDTO { ID = p.Id , Code = p.Id.ToString(), Name = p.PrivilegeName }).ToList();

            using (PrivilegeManager pm = new PrivilegeManager())
            {
                var privilegeNotInGroup = pm.GetAll().Except(ugroup.BAPrivileges);
                result.UnselectedPrivileges = privilegeNotInGroup.Where(p => p.Id >= 100)
                    .Select(p => new PrivilegeSimpleDTO { ID = p.Id , Code = p.Id.ToString(), Name = p.PrivilegeName }).ToList();
            }
            return result;
        }

        /// <summary>
        /// Unlike GetPrivileges, no id cutoff applies, so every role shows up in one of the two
        /// lists.
        /// </summary>
        public UserRolesDTO GetRoles(int GroupId)
        {
            UserRolesDTO result = new UserRolesDTO();
            UserGroupManager ugm = new UserGroupManager();

            UserGroup ugroup = ugm.LoadById(GroupId);

            if (ugroup == null)
            {
                throw new ArgumentOutOfRangeException("wrong value of GroupId");
            }
            result.SelectedRoles = ugroup.BARoles.Select(p => new RoleSimpleDTO { ID = p.Id , Code = p.RoleCode, Name = p.RoleName }).ToList();

            using (RoleManager pm = new RoleManager())
            {
                var roleNotInGroup = pm.GetAll().Except(ugroup.BARoles);
                result.UnselectedRoles = roleNotInGroup.Select(p => new RoleSimpleDTO { ID = p.Id, Code = p.RoleCode, Name = p.RoleName }).ToList();
            }
            return result;
        }
    }
}
