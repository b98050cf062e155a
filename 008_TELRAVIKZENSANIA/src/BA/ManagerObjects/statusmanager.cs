/*
 * Gives Status records the generic int-keyed data access of ManagerBase, with a session-taking
 * constructor and nothing more.
 */
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for StatusManager.
	/// </summary>
	public class StatusManager : ManagerBase<Status, int>
	{
		
		public StatusManager()
		{
		}
		
		public StatusManager(INHibernateSession session) : base(session) {}  
        
      }

}
