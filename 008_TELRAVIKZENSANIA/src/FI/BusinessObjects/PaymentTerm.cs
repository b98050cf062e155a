/*
 * Holds one payment term row as a serializable persistent object with a code, a name, a byte-array
 * version and a list of Organization objects. Properties are unchecked virtual get/set pairs.
 * GetHashCode joins the type name, code, name and version, so the organization list never affects
 * it. PaymentTermManager adds no queries of its own for this type.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using System.Collections.Generic;

namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    /// PaymentTerm object for NHibernate mapped table 'FI_PaymentTerm'.
    /// </summary>
    [Serializable]
    public class PaymentTerm : BusinessBase<int>
    {
        #region Private Members

        private string _paymentTermCode = string.Empty;

        private string _paymentTermName = string.Empty;

        private byte[] _version;

 
        #endregion

        /// <summary>
        /// Starts as an empty list; the getter returns this same list, so callers that add
        /// organizations change the payment term's collection.
        /// </summary>
        private IList<Organization> _baOrganizations = new List<Organization>();

        #region Constructor

        public PaymentTerm()
        {
            // Default constructor for PaymentTerm
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get hashcode for PaymentTerm Object
        /// </summary>
        /// <returns>hashcode for PaymentTerm Object</returns>
        public override int GetHashCode()
        {
            // Code "AB" with name "C" and code "A" with name "BC" give the same joined string and
            // so the same hash.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_paymentTermCode);
            sb.Append(_paymentTermName);
            sb.Append(_version);



             return sb.ToString().GetHashCode(); 
        }
        #endregion
			
        #region Public Properties
			
		
        public virtual string PaymentTermCode
        {
            get{ return _paymentTermCode; }
            set{ _paymentTermCode = value; }
        }
		
        public virtual string PaymentTermName
        {
            get{ return _paymentTermName; }
            set{ _paymentTermName = value; }
        }

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public virtual IList<Organization> BaOrganizations
        {
            get{ return _baOrganizations; }
            set{ _baOrganizations = value; }
        }
		 
        #endregion

    }
}
