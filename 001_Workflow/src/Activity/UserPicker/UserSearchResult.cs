/*
 * Holds the approver choice made in SearchUserForm and turns it into user ids. UserSearchResult is
 * serializable and keeps a user id, a group id or a method name, with -1 and null meaning unset.
 * ToString and GetUsers check them in that order, so the first one set wins. DynamicSearchUserApi
 * supplies the public static methods that a method name is looked up on.
 */
using System;
using TELRAVIK.ZENSANIA.DataTransferObjects.UserGroup;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using System.Linq;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;

namespace TELRAVIK.ZENSANIA.Workflow.Activity
{
    public class DynamicSearchUserApi
    {
        /// <summary>
        /// Takes the requesting user's id and returns a fixed one-element array whatever the input.
        /// </summary>
        public static int[] GetRequestUserManager(int requesterId)
        {

            return new int[] { 1 };
        }

    }

    [Serializable]
    public class UserSearchResult
    { 
        
        public UserSearchResult()
        {
            SpecificUserId = -1;
            SpecificGourpId = -1;
            SpecificGetMethod = null;
        }

        public int SpecificUserId { get; set; }

        public int SpecificGourpId { get; set; }

        public string SpecificGetMethod { get; set; }

        public override string ToString()
        {
            if (SpecificUserId >= 0)
            {
                return string.Format("UserId: {0}", SpecificUserId);
            }
            else if (SpecificGourpId >= 0)
            {
                return string.Format("GroupId: {0}", SpecificGourpId);
            }
            else if (SpecificGetMethod != null)
            {
                return string.Format("GetMethod: {0}", SpecificGetMethod);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// For a group, the ids are the Code values of members whose Id is 100 or more. For a
        /// method, the named static method on DynamicSearchUserApi is invoked with requestUserId,
        /// and its result is cast with as, so a return that is not int[] gives null. With nothing
        /// set it throws.
        /// </summary>
        public IList<int> GetUsers(int requestUserId)
        {
            if (SpecificUserId >= 0)
            {
                return new List<int> { SpecificUserId };
            }
            else if (SpecificGourpId >= 0)
            {
                return (from item in GetUsersByGroupId(SpecificGourpId).SelectedUsers
                        select item.Code ).ToArray();
            }
            else if (SpecificGetMethod != null)
            {
                Type t = typeof(DynamicSearchUserApi);
                var m = t.GetMethod(SpecificGetMethod, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                return m.Invoke(null, new object[] { requestUserId }) as int[];
            }
            else
            {
                throw new Exception("We can't get users because no paramter is available.");
            }
        }

        private UsersDTO GetUsersByGroupId(int GroupId)
        {
            UsersDTO u = new UsersDTO();
            UserGroupManager m = new UserGroupManager();
            var group = m.LoadById(GroupId);
            if (group == null)
            {
                // An unknown group id fails here rather than giving an empty list.
                throw new ArgumentOutOfRangeException("wrong value of GroupId");

            }
            // UnselectedUsers are the entity's users with Id of 100 or more minus the group's
            // members; GetUsers reads only SelectedUsers.
            u.SelectedUsers = (from p in @group.BaUsers where p.Id >= 100 select
                                   new TELRAVIK.ZENSANIA.DataTransferObjects.User.UserSimpleDTO()
                                   {
                                       Code = p.Id,
                                       Name = p.UserName,
                                       FullName = p.FullName
                                   }).ToList();

            u.UnselectedUsers = (from p in @group.BGEntity.BaUsersbybgid.Where(p => (p.Id >= 100)).Except(@group.BaUsers) select 
                                   new UserSimpleDTO()
                                   {
                                       Code = p.Id,
                                       Name = p.UserName,
                                       FullName = p.FullName
                                   }).ToList();
            return u;
        }
    }
}
