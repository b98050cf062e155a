/*
 * Pairs a PricingProc with an owner Entity, a sales Entity, an OrderType and a BPGroup id,
 * alongside audit stamps and a version array. The group is kept as a plain int with no object
 * reference, so an unset group reads as 0. Its hash covers just the group id, the two audit dates
 * and the version. Assignments that differ only in their entities, order type or procedure
 * therefore hash identically.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class PricingProcAssign : BusinessBase<int>
	{
        #region Data Members
        /// <summary>
        /// Non-nullable int: a default instance holds 0, which is appended to the hash as "0" like
        /// any other value.
        /// </summary>
        private int           _bPGroupID;
        private DateTime         _createdDate = default(DateTime);
        private User           _createdUser;
        private DateTime         _updatedDate = default(DateTime);
        private User           _updatedUser;
        private byte[]         _version;
        #endregion
        #region Foreign objects
        private Entity _ownerEntity;
        private Entity _salesEntity;
        private OrderType _orderType;
        /// <summary>
        /// Back reference to the PricingProc. PricingProc.PricingProcAssigns is a separate list
        /// that this setter does not touch.
        /// </summary>
        private PricingProc _pricingProc;
        #endregion
        #region Constructor(s)
        public PricingProcAssign() {}
        #endregion
        #region Properties
        public virtual int  BPGroupID {
            get { return _bPGroupID; } 
            
            set
            {
                _bPGroupID = value;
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

        public virtual Entity OwnerEntity {
            get { return _ownerEntity; } 
            
            set
            {
                _ownerEntity = value;
            }
                
        }

        public virtual Entity SalesEntity {
            get { return _salesEntity; } 
            
            set
            {
                _salesEntity = value;
            }
                
        }

        public virtual OrderType OrderType {
            get { return _orderType; } 
            
            set
            {
                _orderType = value;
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
        /// Only four fields follow the type name. Two assignments for the same group with the same
        /// audit dates and version produce the same string and therefore the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            _hCode.Append(_bPGroupID);
            _hCode.Append(_createdDate);
            _hCode.Append(_updatedDate);
            _hCode.Append(_version);

            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
