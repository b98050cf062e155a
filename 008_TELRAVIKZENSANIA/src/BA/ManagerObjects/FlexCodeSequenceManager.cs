/*
 * Reads FlexCodeSequence records tied to one FlexCodeSegment. The query joins the FlexCodeSegment
 * association through NHibernate criteria and matches that segment's Id; the rest is inherited
 * from ManagerBase.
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
    public class FlexCodeSequenceManager: ManagerBase<FlexCodeSequence, Int32>
    {
        #region Constructor

        public FlexCodeSequenceManager() : base() { }

        public FlexCodeSequenceManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="flexCodeSegment">關連物件識別碼</param>
        /// <returns></returns>
        public IList<FlexCodeSequence> GetBySegmentID(Int32 flexCodeSegment)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(FlexCodeSequence));
            // The method name says Segment, but the association path it joins is FlexCodeSegment.
            // Passing 9 returns every sequence whose segment Id is 9; with none, the list is
            // empty.
            ICriteria childCriteria = criteria.CreateCriteria("FlexCodeSegment");
            childCriteria.Add(Expression.Eq("Id", flexCodeSegment));
            return criteria.List<FlexCodeSequence>();
        }
        #endregion
    }
}
