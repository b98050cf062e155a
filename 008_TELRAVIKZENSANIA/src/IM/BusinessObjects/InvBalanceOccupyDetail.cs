/*
 * Carries one record of quantity held against a storage area by a document line, as flat values:
 * standard item and item IDs, a from storage area and an optional to storage area with IDs, codes
 * and names, document type, number, line and date, a movement type code and name, the occupied
 * quantity with its unit, and a status code with its name. Unlike the other inventory objects it
 * holds no object references, audit fields or version. GetHashCode folds every one of these fields
 * into a single string and hashes it.
 */
using System;
using System.Text;

namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    [Serializable()]
    public class InvBalanceOccupyDetail:TELRAVIK.Framework.DataAccess.BusinessBase<int>
    {
        private int _stdItemID;
        private int _itemID;
        private int _fromStorageAreaID;
        private string _fromStorageAreaCode;
        private string _fromStorageAreaName;
        /// <summary>
        /// Null means no destination area; it then adds no text to the hash, as do null LineNumber,
        /// DocumentDate and OccupiedQty.
        /// </summary>
        private int? _toStorageAreaID = null;
        private string _toStorageAreaCode;
        private string _toStorageAreaName;
        /// <summary>
        /// Starts empty, not null; both add no hash text, so GetHashCode cannot tell them apart.
        /// </summary>
        private string _documentType = string.Empty;
        private string _documentNo;
        private int? _lineNumber = null;
        private DateTime? _documentDate = null;
        /// <summary>
        /// Stored as a plain int next to its display name; nothing here keeps the code and the name
        /// consistent.
        /// </summary>
        private int _mMTypeCode;
        private string _mMTypeName;
        /// <summary>
        /// Null means no quantity recorded, which differs from 0: 0 adds "0" to the hash text, null
        /// adds nothing.
        /// </summary>
        private decimal? _occupiedQty = null;
        private string _uMCode = string.Empty;
        private string _uMName;
        private int _status;
        private string _statusName;
        
        /// <summary> 
        /// Constructor
        /// </summary>
        public InvBalanceOccupyDetail()
        {
        }

        /// <summary> 
        /// Overrides method in order to calculate unique hashcode identifier for each entity
        /// </summary>
        /// <returns>Returns hashcode based on the values of the properties specified in the strBuild</returns>
        public override int GetHashCode()
        {
            // Every settable field feeds the hash, so changing any property of an object held in a
            // hash-based set or used as a dictionary key changes its hash and loses it there.
            StringBuilder strBuild = new StringBuilder();
            strBuild.Append(this.GetType().FullName);
            // Fields are joined without separators: StdItemID 1 with ItemID 23 and StdItemID 12
            // with ItemID 3 both produce "123".
            strBuild.Append(this._stdItemID);
            strBuild.Append(this._itemID);
            strBuild.Append(this._fromStorageAreaID);
            strBuild.Append(this._fromStorageAreaCode);
            strBuild.Append(this._fromStorageAreaName);
            // A null ToStorageAreaID adds nothing, so null with ToStorageAreaCode "5A" and 5 with
            // code "A" yield the same text.
            strBuild.Append(this._toStorageAreaID);
            strBuild.Append(this._toStorageAreaCode);
            strBuild.Append(this._toStorageAreaName);
            strBuild.Append(this._documentType);
            strBuild.Append(this._documentNo);
            strBuild.Append(this._lineNumber);
            // DateTime text follows the current culture, so the same date can hash differently
            // under different cultures.
            strBuild.Append(this._documentDate);
            strBuild.Append(this._mMTypeCode);
            strBuild.Append(this._mMTypeName);
            // Decimal text keeps the scale, so 2.0m and 2.00m give different hashes though they
            // are equal.
            strBuild.Append(this._occupiedQty);
            strBuild.Append(this._uMCode);
            strBuild.Append(this._uMName);
            strBuild.Append(this._status);
            strBuild.Append(this._statusName);
            return strBuild.ToString().GetHashCode(); ;
        }

        /// <summary> 
        /// Property for StdItemID
        /// </summary>
        public virtual int StdItemID
        {
            get { return this._stdItemID; }
            set { this._stdItemID = value; }
        }

        /// <summary> 
        /// Property for ItemID
        /// </summary>
        public virtual int ItemID
        {
            get { return this._itemID; }
            set { this._itemID = value; }
        }

        /// <summary> 
        /// Property for FromStorageAreaID
        /// </summary>
        public virtual int FromStorageAreaID
        {
            get { return this._fromStorageAreaID; }
            set { this._fromStorageAreaID = value; }
        }

        /// <summary> 
        /// Property for FromStorageAreaCode
        /// </summary>
        public virtual string FromStorageAreaCode
        {
            get { return this._fromStorageAreaCode; }
            set { this._fromStorageAreaCode = value; }
        }

        /// <summary> 
        /// Property for FromStorageAreaName
        /// </summary>
        public virtual string FromStorageAreaName
        {
            get { return this._fromStorageAreaName; }
            set { this._fromStorageAreaName = value; }
        }

        /// <summary> 
        /// Property for ToStorageAreaID
        /// </summary>
        public virtual int? ToStorageAreaID
        {
            // Returns null when no destination is set; check HasValue before reading Value.
            get { return this._toStorageAreaID; }
            set { this._toStorageAreaID = value; }
        }

        /// <summary> 
        /// Property for ToStorageAreaCode
        /// </summary>
        public virtual string ToStorageAreaCode
        {
            get { return this._toStorageAreaCode; }
            set { this._toStorageAreaCode = value; }
        }

        /// <summary> 
        /// Property for ToStorageAreaName
        /// </summary>
        public virtual string ToStorageAreaName
        {
            get { return this._toStorageAreaName; }
            set { this._toStorageAreaName = value; }
        }

        /// <summary> 
        /// Property for DocumentType
        /// </summary>
        public virtual string DocumentType
        {
            get { return this._documentType; }
            set { this._documentType = value; }
        }

        /// <summary> 
        /// Property for DocumentNo
        /// </summary>
        public virtual string DocumentNo
        {
            get { return this._documentNo; }
            set { this._documentNo = value; }
        }

        /// <summary> 
        /// Property for LineNumber
        /// </summary>
        public virtual int? LineNumber
        {
            get { return this._lineNumber; }
            set { this._lineNumber = value; }
        }

        /// <summary> 
        /// Property for DocumentDate
        /// </summary>
        public virtual DateTime? DocumentDate
        {
            get { return this._documentDate; }
            set { this._documentDate = value; }
        }

        /// <summary> 
        /// Property for MMTypeCode
        /// </summary>
        public virtual int MMTypeCode
        {
            get { return this._mMTypeCode; }
            set { this._mMTypeCode = value; }
        }

        /// <summary> 
        /// Property for MMTypeName
        /// </summary>
        public virtual string MMTypeName
        {
            get { return this._mMTypeName; }
            set { this._mMTypeName = value; }
        }

        /// <summary> 
        /// Property for OccupiedQty
        /// </summary>
        public virtual decimal? OccupiedQty
        {
            // Null is distinct from zero here; reading Value on a null result throws
            // InvalidOperationException.
            get { return this._occupiedQty; }
            set { this._occupiedQty = value; }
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
        /// Property for UMName
        /// </summary>
        public virtual string UMName
        {
            get { return this._uMName; }
            set { this._uMName = value; }
        }

        /// <summary> 
        /// Property for Status
        /// </summary>
        public virtual int Status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        /// <summary> 
        /// Property for StatusName
        /// </summary>
        public virtual string StatusName
        {
            get { return this._statusName; }
            set { this._statusName = value; }
        }

    }
}
