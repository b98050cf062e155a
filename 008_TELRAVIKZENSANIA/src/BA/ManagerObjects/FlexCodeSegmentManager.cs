/*
 * Reads FlexCodeSegment records that belong to one FlexCode. It builds an NHibernate criteria on
 * FlexCodeSegment, joins the FlexCode association and matches its Id; other operations come from
 * ManagerBase.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class FlexCodeSegmentManager: ManagerBase<FlexCodeSegment, Int32>
    {
        #region Constructor

        public FlexCodeSegmentManager() : base() { }

        public FlexCodeSegmentManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="flexCode">關連物件識別碼</param>
        /// <returns></returns>
        public IList<FlexCodeSegment> GetByFlexCodeID(Int32 flexCode)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(FlexCodeSegment));
            // The inner join on FlexCode leaves out segments with no FlexCode. The Eq on the child
            // criteria compares the parent FlexCode's Id, not the segment's own Id.
            ICriteria childCriteria = criteria.CreateCriteria("FlexCode");
            childCriteria.Add(Expression.Eq("Id", flexCode));
            return criteria.List<FlexCodeSegment>();
        }
        #endregion
    }
}
