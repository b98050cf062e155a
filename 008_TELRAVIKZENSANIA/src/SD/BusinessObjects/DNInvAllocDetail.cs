/*
 * Carries quantity, location and lot data for one record: allocated, picked and base allocated
 * quantities, a storage area id, location code and lot number, plus audit stamps, a version array
 * and references to an Item, a DN and one DNDetail. Every member is a plain field-backed property
 * with no validation, so any value is stored as given, including negative quantities or null
 * references. GetHashCode folds the scalar fields into one string and hashes it, leaving out the
 * base-class Id and every object reference.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	/// <summary>
	/// Marked serializable, so formatter-based serialization writes every field and also pulls in
	/// the referenced User, Item, DN and DNDetail objects. The members are virtual, which
	/// NHibernate needs in order to build lazy-loading proxies for the class.
	/// </summary>
	[Serializable]
	public class DNInvAllocDetail : BusinessBase<int>
	{
        #region Data Members
        private int           _invSummaryID;
        private decimal           _qtyAlloc;
        private decimal           _qtyPicked;
        private decimal           _baseQtyAlloc;
        private int           _storageAreaID;
        private string           _locationCode;
        private string           _lotNo;
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, so until a date is assigned the property reads
        /// as the first day of year 1 rather than null, and that value enters the hash.
        /// </summary>
        private DateTime         _createdDate = default(DateTime);
        private User           _createdUser;
        private DateTime         _updatedDate = default(DateTime);
        private User           _updatedUser;
        /// <summary>
        /// The setter stores the array reference it is given and the getter returns that same
        /// array, so a caller that changes its bytes changes this object's stored version.
        /// </summary>
        private byte[]         _version;
        #endregion
        #region Foreign objects
        private Item _item;
        private DN _dn;
        private DNDetail _dNDetail;
        #endregion
        #region Constructor(s)
        public DNInvAllocDetail() {}
        #endregion
        #region Properties
        public virtual int  InvSummaryID {
            get { return _invSummaryID; } 
            
            set
            {
                _invSummaryID = value;
            }
                
        }

        public virtual decimal  QtyAlloc {
            get { return _qtyAlloc; } 
            
            set
            {
                _qtyAlloc = value;
            }
                
        }

        public virtual decimal  QtyPicked {
            get { return _qtyPicked; } 
            
            set
            {
                _qtyPicked = value;
            }
                
        }

        public virtual decimal  BaseQtyAlloc {
            get { return _baseQtyAlloc; } 
            
            set
            {
                _baseQtyAlloc = value;
            }
                
        }

        public virtual int  StorageAreaID {
            get { return _storageAreaID; } 
            
            set
            {
                _storageAreaID = value;
            }
                
        }

        public virtual string  LocationCode {
            get { return _locationCode; } 
            
            set
            {
                _locationCode = value;
            }
                
        }

        public virtual string  LotNo {
            get { return _lotNo; } 
            
            set
            {
                _lotNo = value;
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

        public virtual Item Item {
            get { return _item; } 
            
            set
            {
                _item = value;
            }
                
        }

        public virtual DN DN {
            get { return _dn; } 
            
            set
            {
                _dn = value;
            }
                
        }
        
        public virtual DNDetail DNDetail {
            get { return _dNDetail; } 
            
            set
            {
                _dNDetail = value;
            }
                
        }

        #endregion
        #region GetHashCode() Override
        /// <summary>
        /// Builds the hash from text: the full type name followed by each scalar field in a fixed
        /// order, with no separators, then takes the string's hash. Every input is mutable, so the
        /// hash changes whenever one of these properties is set, and an instance held in a
        /// hash-based collection across such a change can no longer be found there.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            // Values are joined without delimiters, so different field combinations can produce
            // the same text. For example, ID 12 with QtyAlloc 3 and ID 1 with QtyAlloc 23 both
            // begin "123".
            _hCode.Append(_invSummaryID);
            // Decimals and dates are formatted with the current culture, so the same object can
            // produce different hash text under different culture settings.
            _hCode.Append(_qtyAlloc);
            _hCode.Append(_qtyPicked);
            _hCode.Append(_baseQtyAlloc);
            _hCode.Append(_storageAreaID);
            // A null location or lot appends nothing, so null and an empty string give the same
            // hash text.
            _hCode.Append(_locationCode);
            _hCode.Append(_lotNo);
            _hCode.Append(_createdDate);
            _hCode.Append(_updatedDate);
            _hCode.Append(_version);

            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
