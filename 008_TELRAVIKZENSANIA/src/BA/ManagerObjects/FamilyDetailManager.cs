/*
 * Reads FamilyDetail records with NHibernate criteria, matching on the Id of one associated
 * object. Both lookups take the same steps: open a criteria on FamilyDetail from the ISession
 * behind this.Session, join the named association as a child criteria, restrict that child's Id,
 * then list the root rows. All other data access comes from ManagerBase.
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
    public class FamilyDetailManager: ManagerBase<FamilyDetail, Int32>
    {
        #region Constructor

        public FamilyDetailManager() : base() { }

        public FamilyDetailManager(INHibernateSession session) : base(session) { }
        #endregion
        #region ByRelation
        
        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="attrSettingAttrSetting">關連物件識別碼</param>
        /// <returns></returns>
        public IList<FamilyDetail> GetByAttrSettingID(Int32 attrSettingAttrSetting)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(FamilyDetail));
            // CreateCriteria on an association path adds an inner join, so FamilyDetail rows whose
            // AttrSetting is null never match; passing 7 returns only rows joined to the
            // AttrSetting whose Id is 7.
            ICriteria childCriteria = criteria.CreateCriteria("AttrSetting");
            childCriteria.Add(Expression.Eq("Id", attrSettingAttrSetting));
            // NHibernate's List returns an empty list, not null, when no row matches.
            return criteria.List<FamilyDetail>();
        }

        /// <summary>
        /// 取得所有的資料列表
        /// </summary>
        /// <param name="itemFamilyItemFamily">關連物件識別碼</param>
        /// <returns></returns>
        public IList<FamilyDetail> GetByItemFamilyID(Int32 itemFamilyItemFamily)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(FamilyDetail));
            ICriteria childCriteria = criteria.CreateCriteria("ItemFamily");
            // The Id restriction sits on the child criteria, so it compares ItemFamily.Id and not
            // FamilyDetail.Id.
            childCriteria.Add(Expression.Eq("Id", itemFamilyItemFamily));
            return criteria.List<FamilyDetail>();
        }
        #endregion
    }
}
