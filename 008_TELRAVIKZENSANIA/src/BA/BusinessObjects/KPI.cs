/*
 * Holds one KPI definition: a code, a name, an optional StdTaskID, two int settings and a formula
 * string, each behind a virtual get/set property with no checks. It is serializable and derives
 * from BusinessBase with an Int32 type argument, and GetHashCode hashes a string made from the
 * type name and every field.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Exception;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    [Serializable]
    public class KPI : BusinessBase<Int32>
    {

        #region Member Variables

        /// <summary>
        /// The string fields have no initializer and read null on a new instance; KPIType and
        /// KPIValueOption read 0.
        /// </summary>
        private string _kPICode;
        private string _kPIName;
        private int? _stdTaskID = null;
        private int _kPIType;
        private int _kPIValueOption;
        /// <summary>
        /// The formula is only stored as text; nothing in this class parses or evaluates it.
        /// </summary>
        private string _formula;
        private byte[] _version;

        #endregion

        #region Constructor

        public KPI()
            : base()
        {
        }

        #endregion

        /// <summary>
        /// No separators are used: KPICode "AB" with KPIName "C" and KPICode "A" with KPIName "BC"
        /// both give "ABC" at that point and hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.GetType().FullName);

            sb.Append(_kPICode);
            sb.Append(_kPIName);
            sb.Append(_stdTaskID);
            sb.Append(_kPIType);
            sb.Append(_kPIValueOption);
            sb.Append(_formula);
            sb.Append(_version);

            return sb.ToString().GetHashCode();
        }

		#region Public Properties
        public virtual string KPICode
        {
            get
            {
                return _kPICode;
            }
            set
            {
                _kPICode = value;
            }
        }

        public virtual string KPIName
        {
            get
            {
                return _kPIName;
            }
            set
            {
                _kPIName = value;
            }
        }

        public virtual int? StdTaskID
        {
            get
            {
                return _stdTaskID;
            }
            set
            {
                _stdTaskID = value;
            }
        }
        public virtual int KPIType
        {
            get
            {
                return _kPIType;
            }
            set
            {
                _kPIType = value;
            }
        }

        public virtual int KPIValueOption
        {
            get
            {
                return _kPIValueOption;
            }
            set
            {
                _kPIValueOption = value;
            }
        }

        public virtual string Formula
        {
            get
            {
                return _formula;
            }
            set
            {
                _formula = value;
            }
        }

        public virtual byte[] Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }
		#endregion

    }
}
