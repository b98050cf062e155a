/*
 * Holds one cost center row as a serializable persistent object: scalar code, name, description,
 * type, validity dates and status, plus many-to-one links to a ControlCenter, a LegalEntity and
 * another CostCenter. Every property is a plain virtual get/set over a private field with no
 * checks, so any value, including null, is stored as given. GetHashCode builds its value from the
 * scalar fields only, and the three links take no part in it. CostCenterManager's queries name the
 * ControlCenter, LegalEntity and ProfitCenterCostCenter properties as strings, so renaming those
 * properties breaks its lookups.
 */
using System;
using TELRAVIK.Framework.DataAccess;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects
{
    /// <summary>
    /// CostCenter object for NHibernate mapped table 'FI_CostCenter'.
    /// </summary>
    [Serializable]
    public class CostCenter : BusinessBase<int>
    {
        #region Private Members

        /// <summary>
        /// Strings start as empty rather than null, so a new object's code, name, description and
        /// type read as "" until they are set.
        /// </summary>
        private string _costCenterCode = string.Empty;

        private string _costCenterName = string.Empty;

        private string _costCenterDesc = string.Empty;

        private string _costCenterType = string.Empty;

        /// <summary>
        /// default(DateTime) is DateTime.MinValue (0001-01-01 00:00:00), so both dates hold that
        /// value until assigned.
        /// </summary>
        private DateTime _effectDate = default(DateTime);

        private DateTime _expireDate = default(DateTime);

        private int _status;

        private ControlCenter _controlCenterControlCenter;

        private LegalEntity _legalEntityLegalEntity;

        /// <summary>
        /// Points at another CostCenter row; CostCenterManager.GetByProfitCenterID returns the cost
        /// centers whose link points at a given id.
        /// </summary>
        private CostCenter _profitCenterCostCenter;
 
        #endregion

        #region Constructor

        public CostCenter()
        {
            // Default constructor for CostCenter
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get hashcode for CostCenter Object
        /// </summary>
        /// <returns>hashcode for CostCenter Object</returns>
        public override int GetHashCode()
        {
            // The result is the hash of one string: the runtime type name followed by each scalar
            // field's text, with no separators. Because pieces run together, code "AB" with name
            // "C" and code "A" with name "BC" give the same string and the same hash.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            sb.Append(_costCenterCode);
            sb.Append(_costCenterName);
            sb.Append(_costCenterDesc);
            sb.Append(_costCenterType);
            // DateTime is appended through its ToString, which formats with the current culture,
            // so the same dates can give different strings, and hashes, under different culture
            // settings.
            sb.Append(_effectDate);
            sb.Append(_expireDate);
            sb.Append(_status);



             // string.GetHashCode is not guaranteed stable across processes or runtime versions,
             // so this value suits in-memory collections and should not be stored. Setting any
             // appended field changes it.
             return sb.ToString().GetHashCode(); 
        }
        #endregion
			
        #region Public Properties
			
		
        /// <summary>
        /// Virtual so NHibernate can build proxy subclasses that intercept access for lazy loading;
        /// the same holds for every property below.
        /// </summary>
        public virtual string CostCenterCode
        {
            get{ return _costCenterCode; }
            set{ _costCenterCode = value; }
        }
		
        public virtual string CostCenterName
        {
            get{ return _costCenterName; }
            set{ _costCenterName = value; }
        }
		
        public virtual string CostCenterDesc
        {
            get{ return _costCenterDesc; }
            set{ _costCenterDesc = value; }
        }
		
        public virtual string CostCenterType
        {
            get{ return _costCenterType; }
            set{ _costCenterType = value; }
        }
		
        public virtual DateTime EffectDate
        {
            get{ return _effectDate; }
            set{ _effectDate = value; }
        }
		
        public virtual DateTime ExpireDate
        {
            get{ return _expireDate; }
            set{ _expireDate = value; }
        }
		
        public virtual int Status
        {
            get{ return _status; }
            set{ _status = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual ControlCenter ControlCenter
        {
            get{ return _controlCenterControlCenter; }
            set{ _controlCenterControlCenter = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual LegalEntity LegalEntity
        {
            get{ return _legalEntityLegalEntity; }
            set{ _legalEntityLegalEntity = value; }
        }
		
		
        /// <summary>
        /// ManyToOne relationship mapping
        /// </summary>
        public virtual CostCenter ProfitCenterCostCenter
        {
            get{ return _profitCenterCostCenter; }
            set{ _profitCenterCostCenter = value; }
        }
		 
        #endregion

    }
}
