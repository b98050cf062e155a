/*
 * Gives inherited ManagerBase data access for KPI records keyed by Int32, through a parameterless
 * constructor and a session-taking one.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class KPIManager: ManagerBase<KPI, Int32>
    {
        #region Constructor

        public KPIManager() : base() { }

        public KPIManager(INHibernateSession session) : base(session) { }
        #endregion
    }
}
