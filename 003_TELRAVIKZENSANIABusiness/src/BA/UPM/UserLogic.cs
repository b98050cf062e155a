/*
 * Static business operations for application users. Each operation links a row kept through
 * UserManager with an ASP.NET Membership account, whose name
 * GlobalSettings.Options.GetMemberShipUser builds from the user's BG code and user name. Read
 * methods load User entities and convert them to DTOs through UserFactory. SaveOrCreate creates
 * the Membership account before it saves the row. The privilege, role and group methods change a
 * loaded user's collections in place, and only SaveOrCreate calls CommitChanges here. Most
 * per-user methods reject a userId of 0 or a missing user with ArgumentOutOfRangeException before
 * they touch any data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.ZENSANIA.DataTransferObjects.Group;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA.UPM;
using System.Web.Security;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.Validation;

using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Exception.DataAccess;



namespace TELRAVIK.ZENSANIA.Business.BA.UPM
{
    public class UserLogic
    {
        /// <summary>
        /// Get the User Summary List
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <returns></returns>
        public static ZENSANIAList<UserSummaryDTO> GetSummaryList(PagingOptions pagingOption, List<Filter> filters)
        {
            // Builds a fresh UserManager and result list on every call, so nothing is shared
            // between calls or threads through this method.
            UserManager userManager = new UserManager();
            ZENSANIAList<UserSummaryDTO> userSummaryList = new ZENSANIAList<UserSummaryDTO>();
            // The Id > 0 condition is added to the caller's own list, so that list grows by one
            // filter on each call and a reused list carries repeated conditions. Rows with Id 0 or
            // below never appear in the summary.
            filters.Add(Filter.GreaterThan("Id", 0));
            ZENSANIAList<User> users = userManager.GetByCriteria(pagingOption, filters);

            // Items are converted one by one in page order, so the summary list keeps the same
            // order and count as the page returned by GetByCriteria.
            users.Items.Select(p =>
            {
                return UserFactory.ConvertDomainToDTO(p);
            }).Each(p =>
            {
                userSummaryList.Items.Add(p);
            });

            // Copies the total over all pages, not the page size, so paging controls can work out
            // the page count. For example, 45 matching users at 20 per page gives Items.Count 20
            // and TotalRecordCount 45.
            userSummaryList.TotalRecordCount = users.TotalRecordCount;

            return userSummaryList; 
        }

        /// <summary>
        /// Delete the Users
        /// </summary>
        /// <param name="userIds"></param>
        /// <exception cref="EntityInuseException"></exception>
        /// <exception cref="Exception"></exception>
        public static void Delete(IEnumerable<Int32> userIds)
        {
            // A null or empty id set is a no-op rather than an error, so callers may pass an empty
            // selection without checking first.
            if (userIds == null || userIds.Count() == 0) return; 
            UserManager userManager = new UserManager();
            // Each entry pairs a user id that is still referenced with the constraint messages for
            // that user. An empty list means every id may be deleted.
            List<KeyValuePair<Int32, IList<String>>> constraintMessages = userManager.ConstraintCheck(userIds);

            // Any single constraint hit stops the whole batch before anything is deleted. The
            // exception carries the comma-joined user names of the blocked ids and all of their
            // messages joined by commas.
            if (constraintMessages.Count > 0)
            {
                IEnumerable<Int32> pids = constraintMessages.Select(p => { return p.Key; });
                ZENSANIAList<User> users = userManager.GetByCriteria(Filter.In("Id", pids.ToList()));
                throw new EntityInuseException("User", users.Items.ToString(p => p.UserName, ","), constraintMessages.ToString(p => p.Value.ToString(q => q, ","), ","));
            }

            // Only ids that match an existing user are processed. Ids with no row are skipped
            // without an error.
            userManager.GetByCriteria(Filter.In("Id", userIds.ToList())).Items.Each(p =>
            {
                UserSummaryDTO userSummary = UserFactory.ConvertDomainToDTO(p);
                // The Membership name is built from the user's BG code and user name the same way
                // as in SaveOrCreate, so both methods resolve the same account.
                String membershipUserName = GlobalSettings.Options.GetMemberShipUser(userSummary.BgCode, userSummary.UserName);
                // The Membership account is removed before the database row for the same user.
                Membership.DeleteUser(membershipUserName);
                try
                {
                    userManager.Delete(p);
                }
                catch (EntityInuseException)
                {
                    throw;
                }
            });
        }

        /// <summary>
        /// Save or Create a User
        /// </summary>
        /// <param name="user"></param>
        public static UserSummaryDTO SaveOrCreate(UserSummaryDTO user)
        {
            
            // Rules checked for every save are a positive EntityId and a non-null UserName. The
            // validator collects the rules and checks them when End is called.
            ArgumentValidator validator = ArgumentValidator.Begin()
                .IsGreaterThan<Int32>(user.EntityId, 0, "EntityId")
                .IsNotNull<String>(user.UserName, "UserName");

            // on conditions of creating a new user
            if (user.Id == 0)
            {
                // Creation also needs BgCode and Password for the Membership account and a
                // positive BgId for the "Everyone" group lookup further down. Updates skip these
                // checks.
                validator.IsNotNull<String>(user.BgCode, "BGCode")
                    .IsNotNull<String>(user.Password, "Password")
                    .IsGreaterThan<Int32>(user.BgId, 0, "BGId");
            }

            validator.End();

            //new user
            if (user.Id == 0)
            {
                //create a new MemberShip user
                try
                {
                    // The Membership account is created before the database row. Its name joins
                    // the BG code with the user name, so the same user name may exist under
                    // different BGs.
                    MembershipUser membershipUser = Membership.CreateUser(GlobalSettings.Options.GetMemberShipUser(user.BgCode, user.UserName), user.Password, user.Email);
                    // The provider's key for the new account is stored in UserId as a Guid.
                    // GetSummaryByProviderUserKey and ValidateUser later find the user through
                    // this value.
                    user.UserId = (Guid)(membershipUser.ProviderUserKey);
                }
                catch (MembershipCreateUserException ex)
                {
                    // Only a duplicate user name is turned into DataDuplicateException. Every
                    // other Membership status is rethrown unchanged.
                    if (ex.StatusCode == MembershipCreateStatus.DuplicateUserName)
                    {
                        throw new DataDuplicateException(user.UserName, ex);
                    }
                    throw;
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }

            //save to the user table
            UserManager manager = new UserManager();
            // The domain model is built after UserId has been filled in, so a new row carries the
            // link to its Membership account.
            User model = UserFactory.ConvertDTOToDomain(user);

            if (user.Id == 0)
            {
                // Save assigns the new database id to the model. That id is copied back into the
                // DTO below, so the caller gets it in the returned object.
                manager.Save(model);
            }
            else
            {
                manager.Update(model);
            }
            
            //if a new user has been created then update BaUsergroups
            if (user.Id == 0)
            {//refresh the user id
                // user.Id is still 0 here for a new user, because it is only replaced on this
                // line. That is why this branch can test the same condition as the creation branch
                // above.
                user.Id = model.Id;
                //adding a group "everyone"
                UserGroupManager gManager = new UserGroupManager();
                // Looks for the group named "Everyone" within the user's BG. If that BG has no
                // such group, the user is saved without any default group.
                UserGroup g = gManager.GetUniqueByCriteria(Filter.Equal("BGEntity.Id", user.BgId), Filter.Equal("UserGroupName", "Everyone"));
                if (g != null)
                {
                    // The group is added to the tracked model after Save, so the CommitChanges
                    // call below writes the group link together with the new row.
                    model.BaUsergroups.Add(g);
                }
            }
            
            //submit changes
            manager.CommitChanges();
            return user; 

        }

        /// <summary>
        /// Get the User Summary
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static UserSummaryDTO GetSummaryById(int userId)
        {
            UserManager manager = new UserManager();
            // No userId guard here, unlike GetDetails. Whatever LoadById returns is passed
            // straight to the converter.
            User user=  manager.LoadById(userId);
            
            return UserFactory.ConvertDomainToDTO(user); 
        }

        /// <summary>
        /// Get the User Summary using Provider User Key
        /// </summary>
        /// <param name="providerUserKey"></param>
        /// <returns></returns>
        public static UserSummaryDTO GetSummaryByProviderUserKey(Object providerUserKey)
        {
            UserManager manager = new UserManager();
            // Matches on the Membership provider key stored in UserId by SaveOrCreate.
            User user = manager.GetUniqueByCriteria(Filter.Equal("UserId", providerUserKey));

            return UserFactory.ConvertDomainToDTO(user);
        }


        /// <summary>
        /// Get the User details
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static UserDetailDTO GetDetails(int userId)
        {
            // An id of 0 and an id with no matching row both lead to the same
            // ArgumentOutOfRangeException.
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            UserManager manager = new UserManager();
            // Uses GetById here, while the helper methods called below use LoadById, so the null
            // check guards this lookup only.
            User userEntity = manager.GetById(userId);
            if (userEntity == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");
            UserSummaryDTO userSummary = UserFactory.ConvertDomainToDTO(userEntity);

            UserDetailDTO userDetail = new UserDetailDTO();
            userDetail.UserSummary = userSummary;
            //must get privileges before roles and groups because we will build privileges based on roles or groups
            GetPrivileges(userId);//always updating the privileges
            UserRolesDTO userRolesContainer = GetRoles(userId);
            userDetail.UserRoles = userRolesContainer;
            UserGroupsDTO userGroupsContainer = GetGroups(userId);
            userDetail.UserGroups = userGroupsContainer;

            return userDetail;

        }

        /// <summary>
        /// get the menu based on the user's roles
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static IList<UserMenuDTO> GetMenu(int userId)
        {
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            // The user's LanguageCode is passed together with the id, so the menu that comes back
            // follows that user's language.
            Dictionary<String, Object> param = new Dictionary<string, object>{{"UID", userId}, {"LanguageCode", user.LanguageCode}};
            // Runs the named query "GetMenu". Ordering and filtering by role are left to that
            // query.
            ZENSANIAList<UserMenuDTO> menus = manager.Execute<UserMenuDTO>("GetMenu",  param);
            return menus.Items;
        }

        public static String GetPrivilege(int userId)
        {
            UserManager manager = new UserManager();

            Dictionary<String, Object> param = new Dictionary<string, object> { { "UID", userId } };
            // Returns the single string that the named query "GetUserPrivilege" produces for this
            // UID.
            String privilege = manager.ExecuteUniqueResult<String>("GetUserPrivilege", param);
            return privilege;
        }


        /// <summary>
        /// Get the privileges of the users
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static UserPrivilegesDTO GetPrivileges(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            UserManager manager = new UserManager();
            UserPrivilegesDTO privilegesContainer = new UserPrivilegesDTO();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            // Privilege DTOs reuse the numeric id as Code, since only Id and PrivilegeName are
            // mapped. Role DTOs use RoleCode instead.
            privilegesContainer.SelectedPrivileges = user.BAPrivileges.Select(p =>
            {
                return new PrivilegeSimpleDTO()
                {
                    ID = p.Id,
                    Code = p.Id.ToString(),
                    Name = p.PrivilegeName
                };
            }).ToList();

            //get unselected privileges
            PrivilegeManager privilegeManager = new PrivilegeManager();
            // The unselected list is every privilege minus the user's, and Except decides a match
            // by Privilege equality. For example, with all privileges {1,2,3} and user privileges
            // {2}, Selected is [2] and Unselected is [1,3].
            IEnumerable<Privilege> unselectedPrivileges = privilegeManager.GetAll().Except(user.BAPrivileges);
            privilegesContainer.UnselectedPrivileges = unselectedPrivileges.Select(p =>
            {
                return new PrivilegeSimpleDTO()
                {
                    ID = p.Id,
                    Code = p.Id.ToString(),
                    Name = p.PrivilegeName
                };
            }).ToList();

            return privilegesContainer;

        }

        /// <summary>
        /// Add user privileges
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="privilegeIds"></param>
        public static void AddPrivileges(int userId, List<int> privilegeIds)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the privilege objects
            PrivilegeManager privilegeManager = new PrivilegeManager();
            // Only ids that exist as privileges are added. Unknown ids in privilegeIds are dropped
            // without an error.
            privilegeManager.GetByCriteria(Filter.In("Id", privilegeIds)).Items.Each(p =>
            {
                user.BAPrivileges.Add(p);
            });


        }


        /// <summary>
        /// Add all privileges
        /// </summary>
        /// <param name="userId"></param>
        public static void AddAllPrivileges(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the privilege objects
            PrivilegeManager privilegeManager = new PrivilegeManager();
            // Replaces the user's whole privilege collection with the full list rather than adding
            // the missing ones to it.
            user.BAPrivileges = privilegeManager.GetAll();


        }


        /// <summary>
        /// Remove user privileges
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="privilegeIds"></param>
        public static void RemovePrivileges(int userId, List<int> privilegeIds)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //remove the privileges
            user.BAPrivileges.Where(p =>
            {
                return privilegeIds.Contains(p.Id);
            }).ToList().Each(p =>
            {
                user.BAPrivileges.Remove(p);
            });


        }

        /// <summary>
        /// Remove all privileges
        /// </summary>
        /// <param name="userId"></param>
        public static void RemoveAllPrivileges(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //remove the privileges
            user.BAPrivileges.Clear();


        }


        /// <summary>
        /// Get the roles of the users
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static UserRolesDTO GetRoles(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            UserManager manager = new UserManager();
            UserRolesDTO rolesContainer = new UserRolesDTO();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            // Roles are mapped with RoleCode as Code, unlike privileges, which reuse the id.
            rolesContainer.SelectedRoles = user.BARoles.Select(p =>
            {
                return new RoleSimpleDTO()
                {
                    ID = p.Id,
                    Code = p.RoleCode,
                    Name = p.RoleName
                };
            }).ToList();


            //get unselected roles
            RoleManager roleManager = new RoleManager();
            // Works the same way as the privilege split: every role minus the user's roles,
            // compared by Role equality.
            IEnumerable<Role> unselectedRoles = roleManager.GetAll().Except(user.BARoles);
            rolesContainer.UnselectedRoles = unselectedRoles.Select(p =>
            {
                return new RoleSimpleDTO()
                {
                    ID = p.Id,
                    Code = p.RoleCode,
                    Name = p.RoleName
                };
            }).ToList();

            return rolesContainer;

        }

        /// <summary>
        /// Add user roles
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="roleIds"></param>
        public static void AddRoles(int userId, List<int> roleIds)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the role objects
            RoleManager roleManager = new RoleManager();
            // Roles are looked up by id, so ids with no matching role are skipped without an
            // error.
            roleManager.GetByCriteria(Filter.In("Id", roleIds)).Items.Each(p =>
            {
                user.BARoles.Add(p);
            });


        }


        /// <summary>
        /// Add all roles
        /// </summary>
        /// <param name="userId"></param>
        public static void AddAllRoles(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the role objects
            RoleManager roleManager = new RoleManager();
            // Replaces the collection with every role, including any the user already had.
            user.BARoles = roleManager.GetAll();
        }

        /// <summary>
        /// Remove user roles
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="roleIds"></param>
        public static void RemoveRoles(int userId, List<int> roleIds)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //remove the roles
            user.BARoles.Where(p =>
            {
                return roleIds.Contains(p.Id);
            }).ToList().Each(p =>
            {
                user.BARoles.Remove(p);
            });


        }

        /// <summary>
        /// Remove all roles
        /// </summary>
        /// <param name="userId"></param>
        public static void RemoveAllRoles(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //remove the roles
            user.BARoles.Clear();


        }

        /// <summary>
        /// Get the groups of the users
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static UserGroupsDTO GetGroups(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            UserManager manager = new UserManager();
            UserGroupsDTO groupsContainer = new UserGroupsDTO();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            // The "Everyone" group is left out of the selected list so it is never shown as a
            // removable membership. Group DTOs use the numeric id as Code.
            groupsContainer.SelectedGroups = user.BaUsergroups.Where(p => { return p.UserGroupName != "Everyone"; })
                .Select(p =>
            {
                return new GroupSimpleDTO()
                {
                    Code = p.Id,
                    Name = p.UserGroupName
                };
            }).ToList();

            // Candidate groups come only from the user's own BG. For example, with BG groups
            // {Everyone, A, B} and user groups {Everyone, A}, Selected is [A] and Unselected is
            // [B].
            IEnumerable<UserGroup> unSelectedGroups = user.BGEntity.BaUsergroups.Except(user.BaUsergroups);
            groupsContainer.UnselectedGroups = unSelectedGroups.Select(p =>
            {
                return new GroupSimpleDTO()
                {
                    Code = p.Id,
                    Name = p.UserGroupName
                };
            }).ToList();

            return groupsContainer;

        }

        /// <summary>
        /// Add user groups
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="groupIds"></param>
        public static void AddGroups(int userId, List<int> groupIds)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the groups, that should be within the same BG as that of the user
            UserGroupManager groupManager = new UserGroupManager();
            // The BGEntity filter drops any requested id that belongs to a different BG. Such ids
            // are ignored rather than rejected.
            groupManager.GetByCriteria(Filter.In("Id", groupIds),
                Filter.Equal("BGEntity", user.BGEntity)).Items.Each(p =>
            {
                user.BaUsergroups.Add(p);
            });


        }

        /// <summary>
        /// Add all groups
        /// </summary>
        /// <param name="userId"></param>
        public static void AddAllGroups(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the groups, that should be within the same BG as that of the user
            var groups = user.BGEntity.BaUsergroups.Except(user.BaUsergroups);
            groups.Each(p =>
                {
                    user.BaUsergroups.Add(p);
                });

        }

        /// <summary>
        /// Remove user groups
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="groupIds"></param>
        public static void RemoveGroups(int userId, List<int> groupIds)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //remove the groups, except the default one
            user.BaUsergroups.Where(p =>
            {
                // The name test keeps "Everyone" even when its id is in groupIds, so a user cannot
                // be removed from the default group here.
                return groupIds.Contains(p.Id) && p.UserGroupName != "Everyone";
            }).ToList().Each(p =>
            {
                user.BaUsergroups.Remove(p);
            });


        }

        /// <summary>
        /// Remove all groups
        /// </summary>
        /// <param name="userId"></param>
        public static void RemoveAllGroups(int userId)
        {
            if (userId == 0)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //get the users object
            UserManager manager = new UserManager();
            User user = manager.LoadById(userId);
            if (user == null)
                throw new ArgumentOutOfRangeException("wrong value of userId");

            //remove the groups, except the default one
            user.BaUsergroups.Where(p =>
            {
                return  p.UserGroupName != "Everyone";
            }).ToList().Each(p =>
            {
                user.BaUsergroups.Remove(p);
            });
        }

        /// <summary>
        /// Check is user super admin
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>

        public static bool IsSuperAdmin(int userID)
        {
            UserManager userMgr = new UserManager();
            User user = userMgr.LoadById(userID);
            // Returns true only when the user's Entity has Id 1. The user found by LoadById is
            // used without a null check.
            return user.Entity.Id == 1;
        }

        /// <summary>
        /// Get all user by Entity ID
        /// </summary>
        /// <param name="_entityID"></param>
        /// <returns></returns>
        public static List<UserSimpleDTO> GetUsersByEntityID(int _entityID)
        {
            List<UserSimpleDTO> result = new List<UserSimpleDTO>();

            UserManager userMgr = new UserManager();

            // Keeps users with a positive id and status value 41. That is the same status value
            // GetUser and ValidateUser test.
            List<User> users = userMgr.GetByEntityID(_entityID)
                .Where(p => p.Id > 0 && p.Status == 41)
                .ToList();


            foreach (User u in users)
            {
                // Fills FullName and Email as well, while GetUsersByGroup fills only Code and
                // Name.
                result.Add(new UserSimpleDTO() { Code = u.Id, Name = u.UserName, FullName=u.FullName, Email=u.Email});
            }

            return result;
        }


        /// <summary>
        /// Get all users by Entity ID and Group ID
        /// </summary>
        /// <param name="_entityID"></param>
        /// <returns></returns>
        public static List<UserSimpleDTO> GetUsersByGroup(int _entityID, int _groupID)
        {
            List<UserSimpleDTO> result = new List<UserSimpleDTO>();

            UserGroupManager userGroupMgr = new UserGroupManager();
            // Starts from the group's member list, not from the entity, so _groupID picks the
            // group and the entity condition is applied in the loop below.
            List<User> users = userGroupMgr.LoadById(_groupID).BaUsers
                .Where(p => p.Id > 0 && p.Status == 41)
                .ToList();

            foreach (User u in users)
            {
                // Compares against the user's Entity, not BGEntity. Members of the group that
                // belong to other entities are skipped.
                if (u.Entity.Id == _entityID)
                {
                    result.Add(new UserSimpleDTO() { Code = u.Id, Name = u.UserName });
                }
            }

            return result; 
        }

        public static int GetPCCodeByUserID(int userId)
        {
            UserManager userMgr = new UserManager();
            // Reads PCCode from the user's BG entity, not from the user record itself.
            return userMgr.LoadById(userId).BGEntity.PCCode;
        }

        /// <summary>
        /// Get User Summary by UserName
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
		public static UserSummaryDTO GetUser(string bgCode, string userName)
		{
		    UserManager manager = new UserManager();
			List<Filter> filters = new List<Filter>();
			filters.Add(Filter.Equal("UserName", userName));
            //hiding super admin account
            filters.Add(Filter.NotEqual("Entity.SolutionType", 0));

            //hiding non active entity account
            filters.Add(Filter.Equal("Entity.Status", 41));

            //hiding non initialized BG account
            filters.Add(Filter.Like("Entity.InitFlag", "1", MatchMode.Exact));
			
            // With a null or empty bgCode the BG filter is left out, so the lookup relies on the
            // user name and the entity conditions alone.
            if (!string.IsNullOrEmpty(bgCode))
            {
				filters.Add(Filter.Equal("BGEntity.EntityCode", bgCode));
			}
			// All the filters are combined before the query is run, and a single matching user is
			// expected.
			User user = manager.GetUniqueByCriteria(filters);

			return UserFactory.ConvertDomainToDTO(user);
		}

		/// <summary>
		/// Get Primary User for admin module
		/// </summary>
		/// <param name="entityId"></param>
		/// <returns></returns>
		public static UserSummaryDTO GetPrimaryUser(int entityId)
		{
			UserManager manager = new UserManager();
			UserSummaryDTO user = new UserSummaryDTO();

			//get the primary user
			List<User> users = manager.GetByEntityID(entityId).Where(p => p.IsPrimaryAdmin.Equals("Y")).ToList();
			if (users.Count > 0)
			{
				user = UserFactory.ConvertDomainToDTO(users[0]);
			}
			// When no primary user exists, this returns an empty new DTO rather than null, so
			// callers get an object either way.
			return user;
		}

		/// <summary>
		/// ChangePassword
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="oldPassword"></param>
		/// <param name="newPassword"></param>
		/// <returns></returns>
		public static bool ChangePassword(int userId, string oldPassword, string newPassword)
		{
			//get the username for that user from account
			UserManager manager = new UserManager();
			UserSummaryDTO userSummaryDTO = UserFactory.ConvertDomainToDTO(manager.LoadById(userId));
			// Uses the same BG-plus-name form as SaveOrCreate, so the password change reaches the
			// account that was created for this user.
			String username = GlobalSettings.Options.GetMemberShipUser(userSummaryDTO.BgCode, userSummaryDTO.UserName);
			//get user
			MembershipUser user = Membership.GetUser(username);
			// Returns the Membership provider's result. A false result means the provider did not
			// accept the change, for example because the old password was wrong.
			return user.ChangePassword(oldPassword, newPassword);
		}

		/// <summary>
		/// ResetPassword
		/// </summary>
		/// <param name="userId"></param>
		/// <returns></returns>
		public static String ResetPassword(int userId)
		{
			//get the username for that user from account
			UserManager manager = new UserManager();
			UserSummaryDTO userSummaryDTO = UserFactory.ConvertDomainToDTO(manager.LoadById(userId));
			//get user
			String username = GlobalSettings.Options.GetMemberShipUser(userSummaryDTO.BgCode, userSummaryDTO.UserName);
			MembershipUser user = Membership.GetUser(username);
			// Returns the password the provider generates. The user's current password is not
			// needed for this.
			return user.ResetPassword();
		}

		/// <summary>
		/// SetPassword
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="newPassword"></param>
		/// <returns></returns>
		public static bool SetPassword(int userId, string newPassword)
		{
			//get the username for that user from account
			UserManager manager = new UserManager();
			UserSummaryDTO userSummaryDTO = UserFactory.ConvertDomainToDTO(manager.LoadById(userId));
			//get user
			String username = GlobalSettings.Options.GetMemberShipUser(userSummaryDTO.BgCode, userSummaryDTO.UserName);
			MembershipUser user = Membership.GetUser(username);

			//reset it's password
			string tempPassword = user.ResetPassword();

			//change the password
			return user.ChangePassword(tempPassword, newPassword);
		}

		/// <summary>
		/// Validate the user
		/// </summary>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static UserSummaryDTO ValidateUser(string bgCode, string userName, string password)
		{
            // Uses the same lookup as GetUser, including its entity conditions and the optional BG
            // filter.
            UserSummaryDTO userSummary = GetUser(bgCode, userName);
            // A missing user or any status other than 41 fails before Membership is asked, so the
            // password is never checked for such accounts.
            if (userSummary == null || userSummary.Status != 41)
            {
                return null;
            }
            String username = GlobalSettings.Options.GetMemberShipUser(userSummary.BgCode, userSummary.UserName);
            // The password is checked against the BG-qualified Membership name, not the bare user
            // name.
            Boolean isValid = Membership.ValidateUser(username, password);
            if (!isValid)
            {
                return null;
            }

            // Looks the account up by the provider key stored in UserId rather than by name. If
            // that key finds no account, validation fails even though the password matched.
            MembershipUser membershipUser = Membership.GetUser(userSummary.UserId);
            if (membershipUser == null)
            {
                return null;
            }


            // Copies the Membership last-login date onto the summary that is returned. Nothing
            // else is updated here.
            userSummary.LastLoginDate = membershipUser.LastLoginDate;
            return userSummary;

		}


    }
}
