/*
 * Static wrappers that pass a domain name and one or several ids to UserManager.GetVersion and
 * return its dictionary from int keys to strings. Each call creates a new UserManager and keeps no
 * state.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.Business.BA.Common
{
    public class VersionControllerLogic
    {
        public static Dictionary<int, string> GetVersion(string domainName, List<int> ids)
        {
            UserManager manager = new UserManager();
            return manager.GetVersion(domainName, ids);
        }

        public static Dictionary<int, string> GetVersion(string domainName, int id)
        {
            UserManager manager = new UserManager();
            return manager.GetVersion(domainName, id);
        }
    }
}
