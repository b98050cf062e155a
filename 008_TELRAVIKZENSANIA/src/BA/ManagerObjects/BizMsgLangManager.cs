/*
 * Gives BizMsgLang records a manager on ManagerBase, adding one lookup that lists rows belonging
 * to a given BizMsg.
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
	/// BizMsgLang的管理类。
	/// </summary>
	public class BizMsgLangManager : ManagerBase<BizMsgLang, int>
	{		
    public BizMsgLangManager()
    {
    }
    
    public BizMsgLangManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins the BizMsg association and keeps rows whose BizMsg Id equals the argument. All
        /// matches are returned unpaged; an unknown id gives an empty list.
        /// </summary>
        public IList<BizMsgLang> GetByBizMsgID(System.Int32 bizMsgBizMsg)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BizMsgLang));
            ICriteria bizMsgCriteria = criteria.CreateCriteria("BizMsg");
            bizMsgCriteria.Add(Restrictions.Eq("Id", bizMsgBizMsg));
            return criteria.List<BizMsgLang>();
        }
        
        
	}
}
