using TELRAVIK.ZENSANIA.Workflow.Activity;

namespace TELRAVIK.ZENSANIA.Workflow.DynamicMethod
{
    /// <summary>
    /// The dynamic ways to find the approvers, offered by the user picker: each public static method takes the requester's id
    /// and gives the approvers' ids. UserSearchResult.GetUsers calls the method of the picked name on DynamicSearchUserApi.
    /// </summary>
    public class DynamicSearchUser
    {
        /// <summary>
        /// The picker offers and stores this method by its name, so renaming it breaks the picks
        /// already saved.
        /// </summary>
        public static int[] GetRequestUserManager(int requesterId)
        {
            return DynamicSearchUserApi.GetRequestUserManager(requesterId);
        }
    }
}
