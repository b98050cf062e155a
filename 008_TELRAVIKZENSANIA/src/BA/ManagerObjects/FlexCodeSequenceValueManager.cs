/*
 * Reads FlexCodeSequenceValue records by one of two associations, Entity or FlexCodeSequence. Each
 * method builds a fresh NHibernate criteria from this.Session on every call, joins its association
 * as a child criteria, restricts that child's Id and lists the values. The two lookups share no
 * state, so calling one does not change the other.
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
    public class FlexCodeSequenceValueManager: ManagerBase<FlexCodeSequenceValue, Int32>
    {
        #region Constructor

        public FlexCodeSequenceValueManager() : base() { }

        public FlexCodeSequenceValueManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="entity">關連物件識別碼</param>
        /// <returns></returns>
        public IList<FlexCodeSequenceValue> GetByEntityID(Int32 entity)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(FlexCodeSequenceValue));
            // The inner join on Entity drops values with no Entity. Passing 2 yields only values
            // whose Entity Id is 2.
            ICriteria childCriteria = criteria.CreateCriteria("Entity");
            childCriteria.Add(Expression.Eq("Id", entity));
            return criteria.List<FlexCodeSequenceValue>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="flexCodeSequence">關連物件識別碼</param>
        /// <returns></returns>
        public IList<FlexCodeSequenceValue> GetBySequenceID(Int32 flexCodeSequence)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(FlexCodeSequenceValue));
            // The same pattern on the FlexCodeSequence association. To get every value of a
            // sequence, pass the sequence's Id, not a value Id.
            ICriteria childCriteria = criteria.CreateCriteria("FlexCodeSequence");
            childCriteria.Add(Expression.Eq("Id", flexCodeSequence));
            return criteria.List<FlexCodeSequenceValue>();
        }
        #endregion
    }
}
