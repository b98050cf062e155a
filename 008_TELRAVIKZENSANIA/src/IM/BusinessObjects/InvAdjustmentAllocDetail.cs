/*
 * Holds one allocation line of an inventory adjustment as a persistent object. It has a summary
 * id, location code, lot number, quantity and base quantity with a unit code, and audit fields. It
 * references the storage area, item, standard item, parent adjustment and the adjustment detail
 * line it sits under. Properties pass values straight to their fields, and GetHashCode hashes the
 * scalar fields.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// InvAdjustmentAllocDetail object mapped by NHibernate.
    /// </summary>
    [Serializable]
    public class InvAdjustmentAllocDetail : TELRAVIK.Framework.DataAccess.BusinessBase<Int32>
    {
        #region Member Variables
        
        /// <summary>
        /// InvSummaryID is a plain integer, not an object reference, and reads 0 until set.
        /// </summary>
        private int _invSummaryID;
        private string _locationCode;
        private string _lotNo;
        /// <summary>
        /// Qty and BaseQty are independent decimals. Nothing here derives one from the other or
        /// from UMCode, so a caller that changes one must set the other itself.
        /// </summary>
        private decimal _qty;
        private decimal _baseQty;
        /// <summary>
        /// Only UMCode starts as an empty string; LocationCode and LotNo start as null.
        /// </summary>
        private string _uMCode = string.Empty;
        private User _createdUser;
        private User _updatedUser;
        private DateTime _createdDate = default(DateTime);
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        private StorageArea _storageArea;
        private Item _item;
        private StdItem _stdItem;
        private InvAdjustment _invAdjustment;
        private InvAdjustmentDetail _invAdjustmentDetail;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="InvAdjustmentAllocDetail"/> class.
        /// </summary>
        public InvAdjustmentAllocDetail() { }
        #endregion

        #region GetHashCode Override

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> for more information.
        /// </summary>
        public override int GetHashCode()
        {
          // The storage area, item, standard item, adjustment and detail references are not part
          // of the hash. Two lines with equal quantities, codes and dates under different
          // adjustments therefore hash the same.
          StringBuilder uniqValues = new StringBuilder();
          uniqValues.Append(this.GetType().FullName);
          uniqValues.Append(_invSummaryID);
          uniqValues.Append(_locationCode);
          uniqValues.Append(_lotNo);
          // Decimals append with their scale, so a Qty of 5 and one of 5.00 add "5" and "5.00" in
          // a culture using a period, giving different hashes though equal in value.
          uniqValues.Append(_qty);
          uniqValues.Append(_baseQty);
          uniqValues.Append(_uMCode);
          uniqValues.Append(_createdDate);
          uniqValues.Append(_updatedDate);
          // Append on a byte array adds its type name, not its bytes, so Version counts only by
          // being null or not.
          uniqValues.Append(_version);

          // The hash moves whenever a field it reads is set, so a line must not be changed while
          // stored in a hash-based collection.
          return uniqValues.ToString().GetHashCode();
        }

        #endregion

        #region Public Properties

        public virtual int InvSummaryID
        {
            get { return _invSummaryID; }
            set { _invSummaryID = value; }
        }

        public virtual string LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }

        public virtual string LotNo
        {
            get { return _lotNo; }
            set { _lotNo = value; }
        }

        public virtual decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        public virtual decimal BaseQty
        {
            get { return _baseQty; }
            set { _baseQty = value; }
        }

        public virtual string UMCode
        {
            get { return _uMCode; }
            set { _uMCode = value; }
        }

        public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
        }

        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        public virtual DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { _updatedDate = value; }
        }

        public virtual byte[] Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public virtual StorageArea StorageArea
        {
            get { return _storageArea; }
            set { _storageArea = value; }
        }

        public virtual Item Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public virtual StdItem StdItem
        {
            get { return _stdItem; }
            set { _stdItem = value; }
        }

        public virtual InvAdjustment InvAdjustment
        {
            get { return _invAdjustment; }
            set { _invAdjustment = value; }
        }

        /// <summary>
        /// InvAdjustment and InvAdjustmentDetail are set independently, so nothing here keeps the
        /// two pointing at the same adjustment.
        /// </summary>
        public virtual InvAdjustmentDetail InvAdjustmentDetail
        {
            get { return _invAdjustmentDetail; }
            set { _invAdjustmentDetail = value; }
        }

        #endregion
    }
}
