/*
 * Describes a price list header with these fields: code, description, document date, an optional
 * source list id, four optional BPGroup ids, a customer id, scope type, price level, currency,
 * begin and end dates, priority, revision, comments and status. It also holds audit stamps and a
 * version array. It refers to a BPGroup, owner and sales Entity objects and a CalcType, and holds
 * a list of PriceListDetail lines; each line has a PriceList property of its own. No member checks
 * its input. GetHashCode turns the twenty-one scalar fields into one string and hashes it.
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
	/// <summary>
	/// The BPGroup ids are plain nullable integers kept beside the separate BPGroup reference. The
	/// class ties the two to each other in no way, so setting one leaves the other as it was.
	/// </summary>
	[Serializable]
	public class PriceList : BusinessBase<int>
	{
        #region Data Members
        private string           _priceListCode;
        private string           _priceListDesc;
        private DateTime?        _documentDate;
        /// <summary>
        /// Nullable, so a list with no source holds null instead of zero, and that null adds no
        /// text to the hash.
        /// </summary>
        private int?           _sourcePLID;
        /// <summary>
        /// The four group ids are declared in the order 1, 3, 2, 4 and hashed in that same order.
        /// Because nulls add nothing and there is no separator, ID1 = 5 with ID3 null and ID1 null
        /// with ID3 = 5 both contribute just "5".
        /// </summary>
        private int?           _bPGroupID1;
        private int?           _bPGroupID3;
        private int?           _bPGroupID2;
        private int?           _bPGroupID4;
        /// <summary>
        /// Non-nullable, so a list with no customer holds 0 rather than null, and that zero still
        /// appends "0" to the hash text.
        /// </summary>
        private int           _customerID;
        private int           _applyScopeType;
        private int           _priceLevel;
        private string           _currencyCode;
        /// <summary>
        /// Both bounds are nullable, so either can be left unset, and nothing in this class
        /// compares them.
        /// </summary>
        private DateTime?        _beginDate;
        private DateTime?        _endDate;
        private int           _priority;
        private int           _revision;
        private string           _comments;
        private int           _status;
        private DateTime         _createdDate = default(DateTime);
        private User           _createdUser;
        private DateTime         _updatedDate = default(DateTime);
        private User           _updatedUser;
        private byte[]         _version;
        #endregion
        #region Foreign objects
        private BPGroup _bPGroup;
        private Entity _ownerEntity;
        private Entity _salesEntity;
        private CalcType _calcType;
        /// <summary>
        /// Starts empty, so detail lines can be added to a new list. The setter replaces the whole
        /// collection, and the old list object is no longer referenced by this instance.
        /// </summary>
        private IList<PriceListDetail> _priceListDetails = new List<PriceListDetail>();
        #endregion
        #region Constructor(s)
        public PriceList() {}
        #endregion
        #region Properties
        public virtual string  PriceListCode {
            get { return _priceListCode; } 
            
            set
            {
                _priceListCode = value;
            }
                
        }

        public virtual string  PriceListDesc {
            get { return _priceListDesc; } 
            
            set
            {
                _priceListDesc = value;
            }
                
        }

        public virtual DateTime?  DocumentDate {
            get { return _documentDate; } 
            
            set
            {
                _documentDate = value;
            }
                
        }

        public virtual int?  SourcePLID {
            get { return _sourcePLID; } 
            
            set
            {
                _sourcePLID = value;
            }
                
        }

        public virtual int?  BPGroupID1 {
            get { return _bPGroupID1; } 
            
            set
            {
                _bPGroupID1 = value;
            }
                
        }

        public virtual int?  BPGroupID3 {
            get { return _bPGroupID3; } 
            
            set
            {
                _bPGroupID3 = value;
            }
                
        }

        public virtual int?  BPGroupID2 {
            get { return _bPGroupID2; } 
            
            set
            {
                _bPGroupID2 = value;
            }
                
        }

        public virtual int?  BPGroupID4 {
            get { return _bPGroupID4; } 
            
            set
            {
                _bPGroupID4 = value;
            }
                
        }

        public virtual int  CustomerID {
            get { return _customerID; } 
            
            set
            {
                _customerID = value;
            }
                
        }

        public virtual int  ApplyScopeType {
            get { return _applyScopeType; } 
            
            set
            {
                _applyScopeType = value;
            }
                
        }

        public virtual int  PriceLevel {
            get { return _priceLevel; } 
            
            set
            {
                _priceLevel = value;
            }
                
        }

        public virtual string  CurrencyCode {
            get { return _currencyCode; } 
            
            set
            {
                _currencyCode = value;
            }
                
        }

        public virtual DateTime?  BeginDate {
            get { return _beginDate; } 
            
            set
            {
                _beginDate = value;
            }
                
        }

        public virtual DateTime?  EndDate {
            get { return _endDate; } 
            
            set
            {
                _endDate = value;
            }
                
        }

        public virtual int  Priority {
            get { return _priority; } 
            
            set
            {
                _priority = value;
            }
                
        }

        public virtual int  Revision {
            get { return _revision; } 
            
            set
            {
                _revision = value;
            }
                
        }

        public virtual string  Comments {
            get { return _comments; } 
            
            set
            {
                _comments = value;
            }
                
        }

        public virtual int  Status {
            get { return _status; } 
            
            set
            {
                _status = value;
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

        public virtual BPGroup BPGroup {
            get { return _bPGroup; } 
            
            set
            {
                _bPGroup = value;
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

        public virtual CalcType CalcType {
            get { return _calcType; } 
            
            set
            {
                _calcType = value;
            }
                
        }

        public virtual IList<PriceListDetail> PriceListDetails {
            get { return _priceListDetails; } 
            
            set
            {
                _priceListDetails = value;
            }
                
        }

        #endregion
        #region GetHashCode() Override
        /// <summary>
        /// The hash covers the twenty-one scalar fields in declaration order after the type name.
        /// The base Id, the audit users, BPGroup, both entities, CalcType and the detail list are
        /// excluded, so editing a detail line never changes the header's hash.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            _hCode.Append(_priceListCode);
            _hCode.Append(_priceListDesc);
            _hCode.Append(_documentDate);
            _hCode.Append(_sourcePLID);
            _hCode.Append(_bPGroupID1);
            _hCode.Append(_bPGroupID3);
            _hCode.Append(_bPGroupID2);
            _hCode.Append(_bPGroupID4);
            // Integers append as plain digits. With no delimiter, CustomerID 1 followed by
            // ApplyScopeType 23 reads the same as 12 followed by 3.
            _hCode.Append(_customerID);
            _hCode.Append(_applyScopeType);
            _hCode.Append(_priceLevel);
            // A null currency code or comment appends nothing, so null and an empty string cannot
            // be told apart here.
            _hCode.Append(_currencyCode);
            _hCode.Append(_beginDate);
            _hCode.Append(_endDate);
            _hCode.Append(_priority);
            _hCode.Append(_revision);
            _hCode.Append(_comments);
            _hCode.Append(_status);
            _hCode.Append(_createdDate);
            _hCode.Append(_updatedDate);
            _hCode.Append(_version);

            // The result depends only on the assembled text, so two instances whose formatted
            // fields match hash the same even when their Ids differ.
            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
