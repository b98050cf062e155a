/*
 * Describes one entry of a PricingProc: an optional step number, calculation method and base step
 * number, two strings named Modified and InputProtected, a CalcType reference, audit stamps and a
 * version array. BaseStepNo is a plain nullable int rather than a reference to another
 * PricingProcDetail, so nothing in this class ties it to an existing entry. The hash takes the
 * five step fields and the audit data but leaves out CalcType and the parent procedure.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class PricingProcDetail : BusinessBase<int>
	{
        #region Data Members
        /// <summary>
        /// All three numbers are nullable, and nulls add nothing to the hash text. So StepNo 1 with
        /// CalcMethod null and StepNo null with CalcMethod 1 both contribute just "1".
        /// </summary>
        private int?           _stepNo;
        private int?           _calcMethod;
        private int?           _baseStepNo;
        /// <summary>
        /// Both strings are stored as free text, with no check on their content or length.
        /// </summary>
        private string           _modified;
        private string           _inputProtected;
        private DateTime         _createdDate = default(DateTime);
        private User           _createdUser;
        private DateTime         _updatedDate = default(DateTime);
        private User           _updatedUser;
        private byte[]         _version;
        #endregion
        #region Foreign objects
        private CalcType _calcType;
        /// <summary>
        /// Setting this back reference does not add the entry to PricingProc.PricingProcDetails.
        /// </summary>
        private PricingProc _pricingProc;
        #endregion
        #region Constructor(s)
        public PricingProcDetail() {}
        #endregion
        #region Properties
        public virtual int?  StepNo {
            get { return _stepNo; } 
            
            set
            {
                _stepNo = value;
            }
                
        }

        public virtual int?  CalcMethod {
            get { return _calcMethod; } 
            
            set
            {
                _calcMethod = value;
            }
                
        }

        public virtual int?  BaseStepNo {
            get { return _baseStepNo; } 
            
            set
            {
                _baseStepNo = value;
            }
                
        }

        public virtual string  Modified {
            get { return _modified; } 
            
            set
            {
                _modified = value;
            }
                
        }

        public virtual string  InputProtected {
            get { return _inputProtected; } 
            
            set
            {
                _inputProtected = value;
            }
                
        }

        public virtual DateTime CreatedDate {
            get { return _createdDate; } 
            
            set
            {
                _createdDate = value;
            }
                
        }

        public virtual User CreatedUser {
            get { return _createdUser; } 
            
            set
            {
                _createdUser = value;
            }
                
        }

        public virtual DateTime UpdatedDate {
            get { return _updatedDate; } 
            
            set
            {
                _updatedDate = value;
            }
                
        }

        public virtual User UpdatedUser {
            get { return _updatedUser; } 
            
            set
            {
                _updatedUser = value;
            }
                
        }

        public virtual byte[]  Version {
            get { return _version; } 
            
            set
            {
                _version = value;
            }
                
        }

        public virtual CalcType CalcType {
            get { return _calcType; } 
            
            set
            {
                _calcType = value;
            }
                
        }

        public virtual PricingProc PricingProc {
            get { return _pricingProc; } 
            
            set
            {
                _pricingProc = value;
            }
                
        }

        #endregion
        #region GetHashCode() Override
        /// <summary>
        /// Appends the type name, the three nullable numbers, the two strings, both audit dates and
        /// the version in that order before hashing. The base-class Id takes no part, so entries of
        /// different procedures with the same values collide.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            _hCode.Append(_stepNo);
            _hCode.Append(_calcMethod);
            _hCode.Append(_baseStepNo);
            _hCode.Append(_modified);
            _hCode.Append(_inputProtected);
            _hCode.Append(_createdDate);
            _hCode.Append(_updatedDate);
            _hCode.Append(_version);

            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
