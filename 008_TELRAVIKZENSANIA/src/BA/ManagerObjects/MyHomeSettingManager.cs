/*
 * Queries MyHomeSetting records through ManagerBase, with lookups by message-centre channel Id or
 * user Id. Each lookup joins one association and filters on that associated record's Id.
 */
using System.Collections.Generic;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for MyHomeSettingManager.
	/// </summary>
	public class MyHomeSettingManager : ManagerBase<MyHomeSetting, int>
	{
		
		public MyHomeSettingManager()
		{
		}
		
		public MyHomeSettingManager(INHibernateSession session) : base(session) {}  
        
        
        public IList<MyHomeSetting> GetByMsgCenterChannelID(int msgCenterChannelMsgCenterChannel)
        {
			 
           
            return Session.GetISession().CreateCriteria(typeof(MyHomeSetting)).CreateCriteria("MsgCenterChannel").Add(Restrictions.Eq("Id", msgCenterChannelMsgCenterChannel)).
					List<MyHomeSetting>();
             
            
        }
                
        public IList<MyHomeSetting> GetByUID(int uUser)
        {
			 
           
            // The join goes through the UUser association, and the integer is matched against the
            // joined user's Id, so the result holds every setting of that user.
            return Session.GetISession().CreateCriteria(typeof(MyHomeSetting)).CreateCriteria("UUser").Add(Restrictions.Eq("Id", uUser)).
					List<MyHomeSetting>();
             
            
        }
                
      }

}
