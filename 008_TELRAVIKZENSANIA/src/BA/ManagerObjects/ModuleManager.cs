/*
 * Gives inherited data access for Module records plus GetModel, which runs a Search with no
 * conditions and returns its list as a ZENSANIAList.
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
    public class ModuleManager: ManagerBase<Module, Int32>
    {
        #region Constructor

        public ModuleManager() : base() { }

        public ModuleManager(INHibernateSession session) : base(session) { }

        /// <summary>
        /// 取得所有Module檔資料
        /// </summary>
        /// <returns>ZENSANIAList of Module</returns>
        public ZENSANIAList<Module> GetModel()
        {
            // No condition, order or paging is added, so the result is everything the bare Search
            // yields for Module.
            Search<Module> search = new Search<Module>();
            return search.List();
        }
        #endregion
    }
}
