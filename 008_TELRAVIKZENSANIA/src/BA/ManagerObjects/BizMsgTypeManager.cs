/*
 * Gives BizMsgType records a manager on ManagerBase, with one lookup by integer type code that
 * uses the framework's Filter list and another that uses an NHibernate sub-criteria on
 * BizMsgMainType.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// BizMsgType的管理类。
	/// </summary>
	public class BizMsgTypeManager : ManagerBase<BizMsgType, int>
	{
            

        /// <summary>
        /// Filters on MsgTypeCode equal to the argument and returns the first item, or null when
        /// none match. If several match, the first in result order is returned. The query runs
        /// through a newly built parameterless manager, not through this instance, so the session
        /// this instance was constructed with plays no part.
        /// </summary>
        public BizMsgType GetBizMsgTypeByCode(System.Int32 msgTypeCode)
        {
            BizMsgTypeManager _manager = new BizMsgTypeManager();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("MsgTypeCode",msgTypeCode));
            return _manager.GetByCriteria(filters).Items.FirstOrDefault();
        }
            
    public BizMsgTypeManager()
    {
    }
    
    public BizMsgTypeManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins BizMsgMainType and keeps types whose main type Id equals the argument. All matches
        /// are returned unpaged.
        /// </summary>
        public IList<BizMsgType> GetByBizMsgMainTypeID(System.Int32 bizMsgMainTypeBizMsgMainType)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(BizMsgType));
            ICriteria bizMsgMainTypeCriteria = criteria.CreateCriteria("BizMsgMainType");
            bizMsgMainTypeCriteria.Add(Restrictions.Eq("Id", bizMsgMainTypeBizMsgMainType));
            return criteria.List<BizMsgType>();
        }
        
        
	}
}
