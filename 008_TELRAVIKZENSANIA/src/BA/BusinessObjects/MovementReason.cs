using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// Movement Reason. 
    /// </summary>
    [Serializable]
    public class MovementReason : BusinessBase<int>
    {
        /// <summary>
        /// The three codes are plain ints that start at 0, so 0 cannot be told apart from "not
        /// set".
        /// </summary>
        private int _docTypeCode;
        private int _mMTypeCode;
        private int _mMReasonCode;
        private string _languageCode = string.Empty;
        private string _mMReasonName = string.Empty;
        /// <summary>
        /// Starts null, unlike the name above it. In the hash, null and empty look alike.
        /// </summary>
        private string _mMReasonDesc;
        private int _status;

        /// <summary>
		/// Initializes a new instance of the <see cref="MovementReason"/> class.
		/// </summary>
        public MovementReason()
        {
        }

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
        public override int GetHashCode()
        {
            // This class has no version field. The hash rests on the codes, language, texts and
            // status, and it changes whenever any of them is set.
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            // Ints are joined as text with no separator. Doc type 1 with movement type 23 gives
            // "123", as does 12 with 3.
            sb.Append(_docTypeCode);
            sb.Append(_mMTypeCode);
            sb.Append(_mMReasonCode);
            sb.Append(_languageCode);
            sb.Append(_mMReasonName);
            sb.Append(_mMReasonDesc);
            sb.Append(_status);
            return sb.ToString().GetHashCode();
        }

		/// <summary>
		/// Gets or sets the doctypecode.
		/// </summary>
		/// <value>The doctypecode.</value>
		public virtual int DocTypeCode
        {
            get { return _docTypeCode; }
            set { _docTypeCode = value; }
        }
		/// <summary>
		/// Gets or sets the mmtypecode.
		/// </summary>
		/// <value>The mmtypecode.</value>
		public virtual int MMTypeCode
        {
            get { return _mMTypeCode; }
            set { _mMTypeCode = value; }
        }
		/// <summary>
		/// Gets or sets the mmreasoncode.
		/// </summary>
		/// <value>The mmreasoncode.</value>
		public virtual int MMReasonCode
        {
            get { return _mMReasonCode; }
            set { _mMReasonCode = value; }
        }
		/// <summary>
		/// Gets or sets the languagecode.
		/// </summary>
		/// <value>The languagecode.</value>
		public virtual string LanguageCode
        {
            get { return _languageCode; }
            set { _languageCode = value; }
        }
		/// <summary>
		/// Gets or sets the mmreasonname.
		/// </summary>
		/// <value>The mmreasonname.</value>
		public virtual string MMReasonName
        {
            get { return _mMReasonName; }
            set { _mMReasonName = value; }
        }
		/// <summary>
		/// Gets or sets the mmreasondesc.
		/// </summary>
		/// <value>The mmreasondesc.</value>
		public virtual string MMReasonDesc
        {
            get { return _mMReasonDesc; }
            set { _mMReasonDesc = value; }
        }
		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>The status.</value>
		public virtual int Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
