using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects
{
    /// <summary>
    /// EmployeeManager manager class for the Employee NHibernate mapping.
    /// </summary>
    public class EmployeeManager : ManagerBase<Employee, Int32>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeManager"/> class.
        /// </summary>
        public EmployeeManager()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeManager"/> class.
        /// </summary>
        /// <param name="session">The NHibernate session to work in.</param>
        public EmployeeManager(INHibernateSession session)
            : base(session)
        {
        }
        #endregion

        #region Finder Methods



        /// <summary>
        /// Select objects by EntityID
        /// </summary>

        public System.Collections.Generic.IList<Employee> GetByEntityID(Int32 entity)
        {
            // Each finder joins one association by its property name and compares that
            // association's Id with the argument. Names must match the Employee mapping exactly
            // and are checked only when the query runs.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(Employee));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("Entity");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", entity));

            return crit.List<Employee>();
        }



        /// <summary>
        /// Select objects by OfficeAddressEntityAddressID
        /// </summary>

        public System.Collections.Generic.IList<Employee> GetByOfficeAddressID(Int32 officeAddressEntityAddress)
        {
            // The argument is an EntityAddress key, matched through OfficeAddressEntityAddress.
            // Employees with no office address never match.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(Employee));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("OfficeAddressEntityAddress");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", officeAddressEntityAddress));

            return crit.List<Employee>();
        }



        /// <summary>
        /// Select objects by DeptDepartmentID
        /// </summary>

        public System.Collections.Generic.IList<Employee> GetByDeptID(Int32 deptDepartment)
        {
            // Matches on DeptDepartment.Id. The inner join excludes employees without a
            // department.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(Employee));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("DeptDepartment");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", deptDepartment));

            return crit.List<Employee>();
        }



        /// <summary>
        /// Select objects by ParentEmployeeID
        /// </summary>

        public System.Collections.Generic.IList<Employee> GetByParentEmployeeID(Int32 parentEmployee)
        {
            // Only direct children of the given employee are returned, one level deep, not the
            // whole subtree below it.
            NHibernate.ICriteria crit = Session.GetISession().CreateCriteria(typeof(Employee));
            NHibernate.ICriteria subCrit0 = crit.CreateCriteria("ParentEmployee");
            subCrit0.Add(NHibernate.Criterion.Expression.Eq("Id", parentEmployee));

            // Every finder here returns an empty list when nothing matches.
            return crit.List<Employee>();
        }
        #endregion
       }

    //end class
}
