/*
 * Gives StatusMapping records the generic int-keyed data access of ManagerBase, adding only a
 * default constructor and one that hands a session to the base.
 */
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for StatusMappingManager.
	/// </summary>
	public class StatusMappingManager : ManagerBase<StatusMapping, int>
	{
		
		public StatusMappingManager()
		{
		}
		
		public StatusMappingManager(INHibernateSession session) : base(session) {}  
        
      }

}
