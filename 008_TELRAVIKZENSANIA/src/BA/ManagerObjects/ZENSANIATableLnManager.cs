/*
 * Reads ZENSANIATableLn records that belong to one ZENSANIATable. The lookup builds an NHibernate
 * criteria from this.Session, joins the ZENSANIATable association and matches its Id; other
 * operations come from ManagerBase.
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
    public class ZENSANIATableLnManager: ManagerBase<ZENSANIATableLn, Int32>
    {
        #region Constructor

        public ZENSANIATableLnManager() : base() { }

        public ZENSANIATableLnManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="zensaNiaTable">關連物件識別碼</param>
        /// <returns></returns>
        public IList<ZENSANIATableLn> GetByZENSANIATableID(Int32 zensaNiaTable)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ZENSANIATableLn));
            // An inner join on ZENSANIATable, so rows with no parent table are left out. Passing 5
            // lists the lines whose ZENSANIATable Id is 5, or an empty list.
            ICriteria childCriteria = criteria.CreateCriteria("ZENSANIATable");
            childCriteria.Add(Expression.Eq("Id", zensaNiaTable));
            return criteria.List<ZENSANIATableLn>();
        }
        #endregion
    }
}
