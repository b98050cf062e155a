using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects
{
    /// <summary>
    /// EmployeeAddressManager manager class for the EmployeeAddress NHibernate mapping.
    /// </summary>
    public class EmployeeAddressManager : ManagerBase<EmployeeAddress, Int32>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeAddressManager"/> class.
        /// </summary>
        public EmployeeAddressManager()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeAddressManager"/> class.
        /// </summary>
        /// <param name="session">The NHibernate session to work in.</param>
        public EmployeeAddressManager(INHibernateSession session)
            : base(session)
        {
        }
        #endregion

        #region Finder Methods



        /// <summary>
        /// Select objects by EmployeeEmployeeID
        /// </summary>

        public System.Collections.Generic.IList<EmployeeAddress> GetByEmployeeID(Int32 employeeEmployee)
        {
            // The query joins the Employee association and filters on its Id, so the argument is
            // an employee key, not an address key. The session is the one passed to the
            // constructor, or the base default when none was given.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(EmployeeAddress));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("Employee");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", employeeEmployee));

            // If no address matches, the result is an empty list.
            return crit.List<EmployeeAddress>();
        }
        #endregion
       }

    //end class
}
