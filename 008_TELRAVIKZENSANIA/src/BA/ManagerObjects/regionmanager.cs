/*
 * Gives Region records the generic int-keyed data access of ManagerBase, with a session-taking
 * constructor and nothing more.
 */
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for RegionManager.
	/// </summary>
	public class RegionManager : ManagerBase<Region, int>
	{
		
		public RegionManager()
		{
		}
		
		public RegionManager(INHibernateSession session) : base(session) {}  
        
      }

}
