/*
 * Gives Application records a manager with no queries of its own. It has a parameterless
 * constructor and one that hands a caller's session to ManagerBase, so all data access comes from
 * the base class.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// Application的管理类。
	/// </summary>
	public class ApplicationManager : ManagerBase<Application, int>
	{		
    public ApplicationManager()
    {
    }
    
    public ApplicationManager(INHibernateSession session) : base(session)
    {
    }
    
	}
}
