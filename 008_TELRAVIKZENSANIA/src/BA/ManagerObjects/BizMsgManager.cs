/*
 * Gives BizMsg records a manager on ManagerBase, adding four lookups that each join one
 * association (ParentBizMsg, BizMsgMainType, FromUser or ToUser) and match its Id. Each returns
 * every match unpaged and unordered, and an empty list when nothing matches.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// BizMsg的管理类。
	/// </summary>
	public class BizMsgManager : ManagerBase<BizMsg, int>
	{		
    public BizMsgManager()
    {
    }
    
    public BizMsgManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Lists the messages whose ParentBizMsg has the given Id. Top-level messages with no
        /// parent are never included.
        /// </summary>
        public IList<BizMsg> GetByParentBizMsgID(System.Int32 parentBizMsg)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BizMsg));
            ICriteria parentBizMsgCriteria = criteria.CreateCriteria("ParentBizMsg");
            parentBizMsgCriteria.Add(Restrictions.Eq("Id", parentBizMsg));
            return criteria.List<BizMsg>();
        }
        
        /// <summary>
        /// Matches through the BizMsgMainType association by its Id.
        /// </summary>
        public IList<BizMsg> GetByBizMsgMainTypeID(System.Int32 bizMsgMainTypeBizMsgMainType)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BizMsg));
            ICriteria bizMsgMainTypeCriteria = criteria.CreateCriteria("BizMsgMainType");
            bizMsgMainTypeCriteria.Add(Restrictions.Eq("Id", bizMsgMainTypeBizMsgMainType));
            return criteria.List<BizMsg>();
        }
        
        /// <summary>
        /// Matches by sender: the joined FromUser's Id must equal fromUser.
        /// </summary>
        public IList<BizMsg> GetByFromUserID(System.Int32 fromUser)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BizMsg));
            ICriteria fromUserCriteria = criteria.CreateCriteria("FromUser");
            fromUserCriteria.Add(Restrictions.Eq("Id", fromUser));
            return criteria.List<BizMsg>();
        }
        
        /// <summary>
        /// Matches by recipient through ToUser. A user who is both sender and recipient of a
        /// message appears in both this lookup and GetByFromUserID.
        /// </summary>
        public IList<BizMsg> GetByToUserID(System.Int32 toUser)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BizMsg));
            ICriteria toUserCriteria = criteria.CreateCriteria("ToUser");
            toUserCriteria.Add(Restrictions.Eq("Id", toUser));
            return criteria.List<BizMsg>();
        }
        
        
	}
}
