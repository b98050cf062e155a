/*
 * Holds one record of codes, a name, a description, two integer kinds, two string flags, a status,
 * audit users and dates, a version byte array, an entity reference and two child lists, all as
 * plain fields behind virtual get/set properties with no checks. The only logic is GetHashCode,
 * which reads the scalar properties through their getters and joins their text, so any setter call
 * that changes one of them changes the hash; the user, entity and list references never affect it.
 */
using System;
using System.Text;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
    [Serializable]
	public class CalcType : BusinessBase<Int32>
	{
		private String _calcTypeCode;
		/// <summary>
		/// Name starts as an empty string while code and description start null;
		/// StringBuilder.Append adds nothing for a null string, so in GetHashCode a null and an
		/// empty value give the same text.
		/// </summary>
		private String _calcTypeName = String.Empty;
		private String _calcTypeDesc;
		private Int32 _valueType;
		private Int32 _valueSource;
		private String _isNegative = String.Empty;
		private String _isSystem = String.Empty;
		private User _createdUser;
		/// <summary>
		/// new DateTime() is DateTime.MinValue, so an unset date still appends a formatted value
		/// rather than nothing.
		/// </summary>
		private DateTime _createdDate = new DateTime();
		private User _updatedUser;
		private DateTime _updatedDate = new DateTime();
		private Int32 _status;
		private Byte[] _version;
		private Entity _bGEntity;
		/// <summary>
		/// Both lists start empty and non-null; the setters store whatever reference they are given
		/// without copying, so assigning null makes the getter return null.
		/// </summary>
		private IList<PriceList> _priceLists = new List<PriceList>();
		private IList<PricingProcDetail> _pricingProcDetails = new List<PricingProcDetail>();

		public CalcType()
		{
		}

        /// <summary>
        /// Builds one string from the type's full name and twelve scalar values joined with no
        /// separator, then hashes it. Without separators, neighbouring values can merge: code "AB"
        /// with name "C" and code "A" with name "BC" both give "...ABC...", so they hash alike when
        /// the other values match.
        /// </summary>
        public override int GetHashCode()
        {
		    StringBuilder sb = new StringBuilder();

            sb.Append(this.GetType().FullName);
            sb.Append(CalcTypeCode);
            sb.Append(CalcTypeName);
            sb.Append(CalcTypeDesc);
            sb.Append(ValueType);
            sb.Append(ValueSource);
            sb.Append(IsNegative);
            sb.Append(IsSystem);
            sb.Append(Status);
            sb.Append(CreatedDate);
            sb.Append(UpdatedDate);
            // Append on a byte array adds its type name, not its bytes, so two objects whose
            // Version arrays differ in content contribute the same text here.
            sb.Append(Version);

            // Integers and dates are formatted under the current culture, so the same object can
            // produce a different string, and a different hash, when the thread culture changes.
            return sb.ToString().GetHashCode();
        }

        public virtual String CalcTypeCode
        {
			get { return _calcTypeCode; }
			set { _calcTypeCode = value; }
		}

        public virtual String CalcTypeName
        {
			get { return _calcTypeName; }
			set { _calcTypeName = value; }
		}

        public virtual String CalcTypeDesc
        {
			get { return _calcTypeDesc; }
			set { _calcTypeDesc = value; }
		}

        public virtual Int32 ValueType
        {
			get { return _valueType; }
			set { _valueType = value; }
		}

        public virtual Int32 ValueSource
        {
			get { return _valueSource; }
			set { _valueSource = value; }
		}

        public virtual String IsNegative
        {
			get { return _isNegative; }
			set { _isNegative = value; }
		}

        public virtual String IsSystem
        {
			get { return _isSystem; }
			set { _isSystem = value; }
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

        public virtual Int32 Status
        {
			get { return _status; }
			set { _status = value; }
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

        public virtual Byte[] Version
        {
			get { return _version; }
			set { _version = value; }
		}

        public virtual Entity BGEntity
        {
			get { return _bGEntity; }
			set { _bGEntity = value; }
		}

        public virtual IList<PriceList> PriceLists
        {
			get { return _priceLists; }
			set { _priceLists = value; }
		}

        public virtual IList<PricingProcDetail> PricingProcDetails
        {
			get { return _pricingProcDetails; }
			set { _pricingProcDetails = value; }
		}
    }
}
