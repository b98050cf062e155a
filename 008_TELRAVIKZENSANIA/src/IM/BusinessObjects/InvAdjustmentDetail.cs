/*
 * Holds one line of an inventory adjustment as a settable data object: quantities, unit and cost
 * figures, lot and location text, audit users and dates, a version array, links to item, standard
 * item, storage area and the parent InvAdjustment, and a list of InvAdjustmentAllocDetail
 * children. The parent link and the child list are independent fields, so setting one never
 * updates the other. GetHashCode turns the scalar fields into one string and hashes that text. It
 * leaves out every object reference and the child list.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// Summary description for InvAdjustmentLines.
    /// </summary>

    [System.Serializable()]
    public class InvAdjustmentDetail : TELRAVIK.Framework.DataAccess.BusinessBase<int>
    {
        private int _lineNumber;
        private string _locationCode;
        /// <summary>
        /// Starts empty rather than null; in the hash an empty string and null both add no text, so
        /// the two states hash alike.
        /// </summary>
        private string _isLotControl = string.Empty;
        private string _lotNo;
        private decimal _qty;
        private decimal _baseQty;
        private string _uMCode = string.Empty;
        /// <summary>
        /// Null means no cost price is set; a null value adds nothing to the hash text, while 0
        /// adds "0".
        /// </summary>
        private decimal? _costPrice = null;
        private decimal _costAmount;
        private int _lineStatus;
        private string _remark;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, so they are never null and still add text to the
        /// hash.
        /// </summary>
        private DateTime _createdDate = DateTime.MinValue;
        private DateTime _updatedDate = DateTime.MinValue;
        /// <summary>
        /// Kept as the array reference itself; the getter returns and the setter stores that same
        /// instance.
        /// </summary>
        private byte[] _version;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem _stdItem;
        private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea _storageArea;
        private InvAdjustment _invAdjustment;
        /// <summary>
        /// Starts as an empty List so the getter returns a usable collection on a new object; the
        /// setter can later replace it with any list, including null.
        /// </summary>
        private IList<InvAdjustmentAllocDetail> _invAdjustmentAllocDetails = new List<InvAdjustmentAllocDetail>();

        /// <summary> 
        /// Constructor
        /// </summary>
        public InvAdjustmentDetail()
        {
        }

        /// <summary> 
        /// Overrides method in order to calculate unique hashcode identifier for each entity
        /// </summary>
        /// <returns>Returns hashcode based on the values of the properties specified in the strBuild</returns>
        public override int GetHashCode()
        {
            // The hash depends only on values that can be set, so changing any of them after the
            // object is stored in a hash-based collection changes its hash and the collection can
            // no longer find it.
            StringBuilder strBuild = new StringBuilder();
            // Prefixing the full type name keeps this hash apart from another type whose field
            // text happens to match.
            strBuild.Append(this.GetType().FullName);
            // Values are appended with no separator, so LineNumber 1 with LocationCode "23" and
            // LineNumber 12 with LocationCode "3" both yield "123" after the type name and get the
            // same hash.
            strBuild.Append(this._lineNumber);
            strBuild.Append(this._locationCode);
            strBuild.Append(this._isLotControl);
            strBuild.Append(this._lotNo);
            // Decimals are written with their scale and in the current culture, so Qty 5.0m and
            // 5.00m give "5.0" and "5.00" and different hashes although they compare equal; a
            // comma-decimal culture also changes the text.
            strBuild.Append(this._qty);
            strBuild.Append(this._baseQty);
            strBuild.Append(this._uMCode);
            // A boxed null decimal? is appended as nothing.
            strBuild.Append(this._costPrice);
            strBuild.Append(this._costAmount);
            strBuild.Append(this._lineStatus);
            strBuild.Append(this._remark);
            strBuild.Append(this._createdDate);
            strBuild.Append(this._updatedDate);
            // An array appends its type name, not its bytes, so two different versions add the
            // same text; only null versus non-null changes the hash here.
            strBuild.Append(this._version);
            return strBuild.ToString().GetHashCode();
        }

        /// <summary> 
        /// Property for LineNumber
        /// </summary>
        public virtual int LineNumber
        {
            get { return this._lineNumber; }
            set { this._lineNumber = value; }
        }

        /// <summary> 
        /// Property for Qty
        /// </summary>
        public virtual decimal Qty
        {
            get { return this._qty; }
            set { this._qty = value; }
        }

        /// <summary> 
        /// Property for BaseQty
        /// </summary>
        public virtual decimal BaseQty
        {
            get { return this._baseQty; }
            set { this._baseQty = value; }
        }

        /// <summary> 
        /// Property for CostAmount
        /// </summary>
        public virtual decimal CostAmount
        {
            get { return this._costAmount; }
            set { this._costAmount = value; }
        }

        /// <summary> 
        /// Property for CreatedDate
        /// </summary>
        public virtual DateTime CreatedDate
        {
            get { return this._createdDate; }
            set { this._createdDate = value; }
        }

        /// <summary> 
        /// Property for UpdatedDate
        /// </summary>
        public virtual DateTime UpdatedDate
        {
            get { return this._updatedDate; }
            set { this._updatedDate = value; }
        }

        /// <summary> 
        /// Property for Version
        /// </summary>
        public virtual byte[] Version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        /// <summary> 
        /// Property for LocationCode
        /// </summary>
        public virtual string LocationCode
        {
            get { return this._locationCode; }
            set { this._locationCode = value; }
        }

        /// <summary> 
        /// Property for IsLotControl
        /// </summary>
        public virtual string IsLotControl
        {
            get { return this._isLotControl; }
            set { this._isLotControl = value; }
        }

        /// <summary> 
        /// Property for LotNo
        /// </summary>
        public virtual string LotNo
        {
            get { return this._lotNo; }
            set { this._lotNo = value; }
        }

        /// <summary> 
        /// Property for UMCode
        /// </summary>
        public virtual string UMCode
        {
            get { return this._uMCode; }
            set { this._uMCode = value; }
        }

        /// <summary> 
        /// Property for CostPrice
        /// </summary>
        public virtual decimal? CostPrice
        {
            get { return this._costPrice; }
            set { this._costPrice = value; }
        }

        /// <summary> 
        /// Property for LineStatus
        /// </summary>
        public virtual int LineStatus
        {
            get { return this._lineStatus; }
            set { this._lineStatus = value; }
        }

        /// <summary> 
        /// Property for Remark
        /// </summary>
        public virtual string Remark
        {
            get { return this._remark; }
            set { this._remark = value; }
        }

        /// <summary> 
        /// Property for UpdatedUser
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User UpdatedUser
        {
            get { return this._updatedUser; }
            set { this._updatedUser = value; }
        }

        /// <summary> 
        /// Property for CreatedUser
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User CreatedUser
        {
            get { return this._createdUser; }
            set { this._createdUser = value; }
        }

        /// <summary> 
        /// Property for Item
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item Item
        {
            get { return this._item; }
            set { this._item = value; }
        }

        /// <summary> 
        /// Property for StdItem
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem StdItem
        {
            get { return this._stdItem; }
            set { this._stdItem = value; }
        }

        /// <summary> 
        /// Property for StorageArea
        /// </summary>
        public virtual TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea StorageArea
        {
            get { return this._storageArea; }
            set { this._storageArea = value; }
        }

        /// <summary> 
        /// Property for InvAdjustment
        /// </summary>
        public virtual InvAdjustment InvAdjustment
        {
            get { return this._invAdjustment; }
            set { this._invAdjustment = value; }
        }

        /// <summary>
        /// Property for InvAdjustmentAllocDetails
        /// </summary>
        public virtual IList<InvAdjustmentAllocDetail> InvAdjustmentAllocDetails
        {
            // Returns the list instance itself; callers adding to it change this object's children
            // directly.
            get { return this._invAdjustmentAllocDetails; }
            set { this._invAdjustmentAllocDetails = value; }
        }
    }
}
