/*
 * Gives MsgCenterChannel records the int-keyed data access of ManagerBase, adding only two
 * constructors, one of which hands a given session to the base.
 */
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for MsgCenterChannelManager.
	/// </summary>
	public class MsgCenterChannelManager : ManagerBase<MsgCenterChannel, int>
	{
		
		public MsgCenterChannelManager()
		{
		}
		
		public MsgCenterChannelManager(INHibernateSession session) : base(session) {}  
        
      }

}
