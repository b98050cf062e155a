using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects
{
    /// <summary>
    /// DepartmentManager manager class for the Department NHibernate mapping.
    /// </summary>
    public class DepartmentManager : ManagerBase<Department, Int32>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DepartmentManager"/> class.
        /// </summary>
        public DepartmentManager()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DepartmentManager"/> class.
        /// </summary>
        /// <param name="session">The NHibernate session to work in.</param>
        public DepartmentManager(INHibernateSession session)
            : base(session)
        {
        }
        #endregion

        #region Finder Methods



        /// <summary>
        /// Select objects by EntityID
        /// </summary>

        public System.Collections.Generic.IList<Department> GetByEntityID(Int32 entity)
        {
            // CreateCriteria on the "Entity" association adds an inner join, and Eq on "Id"
            // compares the joined Entity's key. Departments with no Entity never match. The
            // association name is resolved against the Department mapping only when the query
            // runs.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(Department));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("Entity");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", entity));

            // If nothing matches, the result is an empty list rather than null.
            return crit.List<Department>();
        }



        /// <summary>
        /// Select objects by BGEntityID
        /// </summary>

        public System.Collections.Generic.IList<Department> GetByBGID(Int32 bGEntity)
        {
            // This uses the same join pattern through the "BGEntity" association. The argument is
            // compared with that association's Id.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(Department));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("BGEntity");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", bGEntity));

            return crit.List<Department>();
        }
        #endregion
       }

    //end class
}
