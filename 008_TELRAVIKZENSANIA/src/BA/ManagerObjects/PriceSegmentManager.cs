/*
 * Reads PriceSegment records by one of two associations, BGEntity or Entity. Each method opens an
 * NHibernate criteria from this.Session, joins the association as a child criteria, matches its Id
 * and lists the segments. Everything else is inherited from ManagerBase.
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
    public class PriceSegmentManager: ManagerBase<PriceSegment, Int32>
    {
        #region Constructor

        public PriceSegmentManager() : base() { }

        public PriceSegmentManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="bGEntity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<PriceSegment> GetByBGID(Int32 bGEntity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PriceSegment));
            // The association joined is BGEntity, not Entity, so this lookup and GetByEntityID
            // filter on different links. Segments with no BGEntity are dropped by the inner join.
            ICriteria childCriteria = criteria.CreateCriteria("BGEntity");
            childCriteria.Add(Expression.Eq("Id", bGEntity));
            return criteria.List<PriceSegment>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="entity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<PriceSegment> GetByEntityID(Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(PriceSegment));
            // Passing 3 returns the segments whose Entity Id is 3, or an empty list.
            ICriteria childCriteria = criteria.CreateCriteria("Entity");
            childCriteria.Add(Expression.Eq("Id", entity));
            return criteria.List<PriceSegment>();
        }
        #endregion
    }
}
