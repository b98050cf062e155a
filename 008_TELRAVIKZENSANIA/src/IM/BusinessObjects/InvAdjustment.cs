/*
 * Holds one inventory adjustment document as a persistent object. Its header has a code and
 * reference number, type and reason codes, document and post dates, comments, status, print count
 * and audit fields. It references the entity, partner entity, storage area and department, and
 * holds two child lists of detail and allocation-detail lines. The properties expose each field
 * directly, the lists included, so callers add lines through the returned list. GetHashCode hashes
 * the scalar header fields only.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;


namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    /// <summary>
    /// InvAdjustment object mapped by NHibernate.
    /// </summary>
    [Serializable]
    public class InvAdjustment : TELRAVIK.Framework.DataAccess.BusinessBase<Int32>
    {
        #region Member Variables
        
        private string _invAdjustmentCode = string.Empty;
        private string _referenceNo;
        private int _mMTypeCode;
        private int _adjustReason;
        /// <summary>
        /// DocumentDate is non-nullable and starts at DateTime.MinValue, while PostDate is nullable
        /// and stays null until set.
        /// </summary>
        private DateTime _documentDate = default(DateTime);
        private Nullable<DateTime> _postDate = null;
        private string _comments;
        private int _status;
        /// <summary>
        /// An integer counter with no bounds here; it starts at 0 and changes only through its
        /// setter.
        /// </summary>
        private int _printNum;
        private User _updatedUser;
        private User _createdUser;
        private DateTime _createdDate = default(DateTime);
        private DateTime _updatedDate = default(DateTime);
        private byte[] _version;
        private Entity _entity;
        private Entity _partnerEntity;
        private StorageArea _storageArea;
        private Department _department;
        /// <summary>
        /// Both child lists start as empty List instances, so a new adjustment can take lines
        /// through Add without a null check. The setters replace the list object itself, and
        /// nothing here sets a line's back-reference to this adjustment.
        /// </summary>
        private IList<InvAdjustmentAllocDetail> _invAdjustmentAllocDetails = new List<InvAdjustmentAllocDetail>();
        private IList<InvAdjustmentDetail> _invAdjustmentDetails = new List<InvAdjustmentDetail>();
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="InvAdjustment"/> class.
        /// </summary>
        public InvAdjustment() { }
        #endregion

        #region GetHashCode Override

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="Object.GetHashCode"/> for more information.
        /// </summary>
        public override int GetHashCode()
        {
          // The hash text covers header scalars only; the two line lists and all reference fields
          // are left out, so adding or removing lines does not change the hash.
          StringBuilder uniqValues = new StringBuilder();
          uniqValues.Append(this.GetType().FullName);
          uniqValues.Append(_invAdjustmentCode);
          uniqValues.Append(_referenceNo);
          uniqValues.Append(_mMTypeCode);
          uniqValues.Append(_adjustReason);
          // DocumentDate always appends its culture-formatted text, MinValue included, whereas a
          // null PostDate appends nothing.
          uniqValues.Append(_documentDate);
          uniqValues.Append(_postDate);
          uniqValues.Append(_comments);
          uniqValues.Append(_status);
          uniqValues.Append(_printNum);
          uniqValues.Append(_createdDate);
          uniqValues.Append(_updatedDate);
          // Append on a byte array adds its type name rather than its bytes, so Version counts
          // only by being null or not.
          uniqValues.Append(_version);

          // The hash moves whenever a header field it reads is set, so an adjustment must not be
          // changed while it sits in a hash-based collection.
          return uniqValues.ToString().GetHashCode();
        }

        #endregion

        #region Public Properties

        public virtual string InvAdjustmentCode
        {
            get { return _invAdjustmentCode; }
            set { _invAdjustmentCode = value; }
        }

        public virtual string ReferenceNo
        {
            get { return _referenceNo; }
            set { _referenceNo = value; }
        }

        public virtual int MMTypeCode
        {
            get { return _mMTypeCode; }
            set { _mMTypeCode = value; }
        }

        public virtual int AdjustReason
        {
            get { return _adjustReason; }
            set { _adjustReason = value; }
        }

        public virtual DateTime DocumentDate
        {
            get { return _documentDate; }
            set { _documentDate = value; }
        }

        public virtual Nullable<DateTime> PostDate
        {
            get { return _postDate; }
            set { _postDate = value; }
        }

        public virtual string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public virtual int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public virtual int PrintNum
        {
            get { return _printNum; }
            set { _printNum = value; }
        }

        public virtual User UpdatedUser
        {
            get { return _updatedUser; }
            set { _updatedUser = value; }
        }

        public virtual User CreatedUser
        {
            get { return _createdUser; }
            set { _createdUser = value; }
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

        public virtual Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public virtual Entity PartnerEntity
        {
            get { return _partnerEntity; }
            set { _partnerEntity = value; }
        }

        public virtual StorageArea StorageArea
        {
            get { return _storageArea; }
            set { _storageArea = value; }
        }

        public virtual Department Department
        {
            get { return _department; }
            set { _department = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it are changes to this
        /// adjustment's lines.
        /// </summary>
        public virtual IList<InvAdjustmentAllocDetail> InvAdjustmentAllocDetails
        {
            get { return _invAdjustmentAllocDetails; }
            set { _invAdjustmentAllocDetails = value; }
        }

        public virtual IList<InvAdjustmentDetail> InvAdjustmentDetails
        {
            get { return _invAdjustmentDetails; }
            set { _invAdjustmentDetails = value; }
        }

        #endregion
    }
}
