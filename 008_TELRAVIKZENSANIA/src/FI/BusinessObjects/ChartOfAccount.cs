using System;
using System.Collections.Generic;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    ///	ChartOfAccount Business Object
    /// </summary>
    [Serializable]
    public class ChartOfAccount : BusinessBase<Int32>
    {
        #region Constructor
        /// <summary>
        /// ChartOfAccount Constructor
        /// </summary>
        public ChartOfAccount()
        {
        }
        #endregion
        
        #region System methods
        /// <summary>
        /// Only the type name is hashed, so every ChartOfAccount has the same hash. Changing one
        /// never moves it within a hashed collection, but lookups among many instances fall back to
        /// Equals on each.
        /// </summary>
        public override int GetHashCode() 
        {
            var builder = new StringBuilder();
            builder.Append(this.GetType().FullName);
           return builder.ToString().GetHashCode();
        }
        
        #endregion	
        #region Public Properties
        /// <summary>
        /// This property is value of the  BGEntity Object.
        /// </summary>
        public virtual Entity BGEntity
        {
            get
            {
                return _bGEntity;
            }
            set
            {
                _bGEntity = value;
            }
        }
        /// <summary>
        /// This property is value of the  AccountList Object.
        /// </summary>
        public virtual IList<Account> FiAccounts
        {
            get{return _fiAccounts; }
            set{ _fiAccounts=value; }

        }
        /// <summary>
        /// This property is value of the  SetOfBookList Object.
        /// </summary>
        public virtual IList<SetOfBook> FiSetofbooks
        {
            get{return _fiSetofbooks; }
            set{ _fiSetofbooks=value; }

        }
        #endregion
        
        #region data items
        private Entity _bGEntity;
        /// <summary>
        /// The lists start empty so callers can add items without a null check. The setters still
        /// accept null.
        /// </summary>
        private IList<Account> _fiAccounts = new List<Account>();
        private IList<SetOfBook> _fiSetofbooks = new List<SetOfBook>();
        #endregion
    }
}
