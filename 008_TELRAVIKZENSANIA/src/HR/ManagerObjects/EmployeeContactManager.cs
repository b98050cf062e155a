using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects
{
    /// <summary>
    /// EmployeeContactManager manager class for the EmployeeContact NHibernate mapping.
    /// </summary>
    public class EmployeeContactManager : ManagerBase<EmployeeContact, Int32>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContactManager"/> class.
        /// </summary>
        public EmployeeContactManager()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContactManager"/> class.
        /// </summary>
        /// <param name="session">The NHibernate session to work in.</param>
        public EmployeeContactManager(INHibernateSession session)
            : base(session)
        {
        }
        #endregion

        #region Finder Methods



        /// <summary>
        /// Select objects by EmployeeEmployeeID
        /// </summary>

        public System.Collections.Generic.IList<EmployeeContact> GetByEmployeeID(Int32 employeeEmployee)
        {
            // The query joins the Employee association and filters on its Id, so the argument is
            // an employee key, not a contact key. The path string is checked only when the query
            // runs.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(EmployeeContact));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("Employee");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", employeeEmployee));

            // If no contact matches, the result is an empty list.
            return crit.List<EmployeeContact>();
        }
        #endregion
       }

    //end class
}
