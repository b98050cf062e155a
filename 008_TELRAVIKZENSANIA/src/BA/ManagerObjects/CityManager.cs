/*
 * Gives City records a manager with no queries of its own. It offers a parameterless constructor
 * and a session-taking one that forwards to ManagerBase.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// City的管理类。
	/// </summary>
	public class CityManager : ManagerBase<City, int>
	{		
    public CityManager()
    {
    }
    
    public CityManager(INHibernateSession session) : base(session)
    {
    }
    
	}
}
