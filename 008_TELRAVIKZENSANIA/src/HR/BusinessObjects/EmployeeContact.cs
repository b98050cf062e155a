/*
 * Holds one contact entry for an employee: an integer method code, a contact value and a
 * description, plus a reference to the owning Employee.
 */
using System;
using System.Xml.Serialization;
using System.Text;


namespace TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects
{
    /// <summary>
    /// EmployeeContact object mapped by NHibernate.
    /// </summary>
    [Serializable]
    public class EmployeeContact : TELRAVIK.Framework.DataAccess.BusinessBase<Int32>
    {
        #region Member Variables
        
        private int _contactMethodCode;
        private string _contactVia;
        private string _contactDesc;
        private Employee _employeeEmployee;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeContact"/> class.
        /// </summary>
        public EmployeeContact() { }
        #endregion

        #region GetHashCode Override

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> for more information.
        /// </summary>
        public override int GetHashCode()
        {
          // Only the type name and the three scalar fields feed the hash. The Employee reference
          // and inherited key are left out, so identical contact values under different employees
          // hash the same.
          StringBuilder uniqValues = new StringBuilder();
          uniqValues.Append(this.GetType().FullName);
          uniqValues.Append(_contactMethodCode);
          uniqValues.Append(_contactVia);
          uniqValues.Append(_contactDesc);

          return uniqValues.ToString().GetHashCode();
        }

        #endregion

        #region Public Properties

        public virtual int ContactMethodCode
        {
            get { return _contactMethodCode; }
            set { _contactMethodCode = value; }
        }

        public virtual string ContactVia
        {
            get { return _contactVia; }
            set { _contactVia = value; }
        }

        public virtual string ContactDesc
        {
            get { return _contactDesc; }
            set { _contactDesc = value; }
        }

        /// <summary>
        /// Named Employee over the _employeeEmployee field; EmployeeContactManager.GetByEmployeeID
        /// filters on the "Employee" path and its Id.
        /// </summary>
        public virtual Employee Employee
        {
            get { return _employeeEmployee; }
            set { _employeeEmployee = value; }
        }

        #endregion
    }
}
