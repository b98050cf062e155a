/*
 * Gives inherited ManagerBase data access for MovementReason records keyed by Int32. It declares
 * only a parameterless constructor and a session-taking one.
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
    public class MovementReasonManager: ManagerBase<MovementReason, Int32>
    {
        #region Constructor

        public MovementReasonManager() : base() { }

        public MovementReasonManager(INHibernateSession session) : base(session) { }
        #endregion
    }
}
