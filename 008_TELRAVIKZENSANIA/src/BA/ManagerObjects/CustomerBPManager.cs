/*
 * Gives CustomerBP records a manager on ManagerBase. Only a parameterless constructor is offered,
 * so this class cannot be handed a session.
 */
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// CustomerBP的管理类。
	/// </summary>
	public class CustomerBPManager : ManagerBase<CustomerBP, int>
	{		
    public CustomerBPManager()
    {
    }
    
	}
}
