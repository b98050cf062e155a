/*
 * Gives BizMsgMainType records a manager with no queries of its own. It has a parameterless
 * constructor and one that passes a caller's session to ManagerBase.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// BizMsgMainType的管理类。
	/// </summary>
	public class BizMsgMainTypeManager : ManagerBase<BizMsgMainType, int>
	{		
    public BizMsgMainTypeManager()
    {
    }
    
    public BizMsgMainTypeManager(INHibernateSession session) : base(session)
    {
    }
    
	}
}
