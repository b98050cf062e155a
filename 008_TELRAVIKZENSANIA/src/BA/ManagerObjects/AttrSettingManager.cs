/*
 * Gives AttrSetting records a manager with no queries of its own. It has a parameterless
 * constructor and one that passes a caller's session to ManagerBase, which supplies all data
 * access.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// AttrSetting的管理类。
	/// </summary>
	public class AttrSettingManager : ManagerBase<AttrSetting, int>
	{		
    public AttrSettingManager()
    {
    }
    
    public AttrSettingManager(INHibernateSession session) : base(session)
    {
    }
    
	}
}
