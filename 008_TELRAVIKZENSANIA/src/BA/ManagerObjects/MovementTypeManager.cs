/*
 * Gives inherited ManagerBase data access for MovementType records keyed by Int32, through a
 * parameterless constructor and a session-taking one.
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
    public class MovementTypeManager: ManagerBase<MovementType, Int32>
    {
        #region Constructor

        public MovementTypeManager() : base() { }

        public MovementTypeManager(INHibernateSession session) : base(session) { }
        #endregion
    }
}
