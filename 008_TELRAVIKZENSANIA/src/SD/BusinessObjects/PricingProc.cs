/*
 * Models a pricing procedure header: a code, a description, audit stamps, a version array and an
 * Entity reference. It also holds two child collections, PricingProcAssign records and
 * PricingProcDetail entries. Each child type has its own PricingProc property, and this class does
 * nothing to keep those back references and these lists in step. Only the code, the description,
 * the two dates and the version enter its hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class PricingProc : BusinessBase<int>
	{
        #region Data Members
        private string           _pricingProcCode;
        private string           _description;
        private DateTime         _createdDate = default(DateTime);
        private User           _createdUser;
        private DateTime         _updatedDate = default(DateTime);
        private User           _updatedUser;
        private byte[]         _version;
        #endregion
        #region Foreign objects
        private Entity _entity;
        /// <summary>
        /// Both lists start empty, so a new procedure can gather assignments and detail entries at
        /// once. Each setter replaces the list object rather than copying items into it.
        /// </summary>
        private IList<PricingProcAssign> _pricingProcAssigns = new List<PricingProcAssign>();
        private IList<PricingProcDetail> _pricingProcDetails = new List<PricingProcDetail>();
        #endregion
        #region Constructor(s)
        public PricingProc() {}
        #endregion
        #region Properties
        public virtual string  PricingProcCode {
            get { return _pricingProcCode; } 
            
            set
            {
                _pricingProcCode = value;
            }
                
        }

        public virtual string  Description {
            get { return _description; } 
            
            set
            {
                _description = value;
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

        /// <summary>
        /// The version array is shared by reference with whoever sets or reads it.
        /// </summary>
        public virtual byte[]  Version {
            get { return _version; } 
            
            set
            {
                _version = value;
            }
                
        }

        public virtual Entity Entity {
            get { return _entity; } 
            
            set
            {
                _entity = value;
            }
                
        }

        public virtual IList<PricingProcAssign> PricingProcAssigns {
            get { return _pricingProcAssigns; } 
            
            set
            {
                _pricingProcAssigns = value;
            }
                
        }

        public virtual IList<PricingProcDetail> PricingProcDetails {
            get { return _pricingProcDetails; } 
            
            set
            {
                _pricingProcDetails = value;
            }
                
        }

        #endregion
        #region GetHashCode() Override
        /// <summary>
        /// The child lists and the Entity are not hashed, so adding or removing detail entries
        /// leaves the hash unchanged, while changing the code or the description alters it.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            _hCode.Append(_pricingProcCode);
            _hCode.Append(_description);
            // Until assigned, both audit dates are DateTime.MinValue, so a fresh instance hashes
            // with that date's current-culture text in both positions.
            _hCode.Append(_createdDate);
            _hCode.Append(_updatedDate);
            _hCode.Append(_version);

            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
