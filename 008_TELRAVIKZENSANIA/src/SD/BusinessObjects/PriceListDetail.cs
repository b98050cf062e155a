/*
 * Represents one line belonging to a PriceList: a Value and a minimum quantity, with an optional
 * listing year, a unit code, a line status and comments, plus audit stamps and a version array.
 * The line may refer to a Brand, Category, Item and StdItem as well as its PriceList. Nothing in
 * the class requires any one of these to be set or limits how many are. Hashing covers the nine
 * scalar fields and ignores all five references.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TELRAVIK.Framework.DataAccess;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects
{
	[Serializable]
	public class PriceListDetail : BusinessBase<int>
	{
        #region Data Members
        /// <summary>
        /// A null year leaves no trace in the hash text, while 0 would append "0".
        /// </summary>
        private int?           _listingYear;
        /// <summary>
        /// Initialised so that UMCode reads as an empty string rather than null on a new instance,
        /// though a caller may still set it to null.
        /// </summary>
        private string           _uMCode = string.Empty;
        /// <summary>
        /// MinQty and Value are decimals, so they keep exact decimal digits, and they are formatted
        /// with the current culture when hashed.
        /// </summary>
        private decimal           _minQty;
        private decimal           _value;
        private int           _lineStatus;
        private string           _comments;
        private DateTime         _createdDate = default(DateTime);
        private User           _createdUser;
        private DateTime         _updatedDate = default(DateTime);
        private User           _updatedUser;
        private byte[]         _version;
        #endregion
        #region Foreign objects
        private Brand _brand;
        private Category _category;
        private Item _item;
        private StdItem _stdItem;
        /// <summary>
        /// Points to the PriceList that lists this line. Setting it does not add the line to that
        /// list's PriceListDetails, and adding to that list does not set this property.
        /// </summary>
        private PriceList _priceList;
        #endregion
        #region Constructor(s)
        public PriceListDetail() {}
        #endregion
        #region Properties
        public virtual int?  ListingYear {
            get { return _listingYear; } 
            
            set
            {
                _listingYear = value;
            }
                
        }

        public virtual string  UMCode {
            get { return _uMCode; } 
            
            set
            {
                _uMCode = value;
            }
                
        }

        public virtual decimal  MinQty {
            get { return _minQty; } 
            
            set
            {
                _minQty = value;
            }
                
        }

        public virtual decimal  Value {
            get { return _value; } 
            
            set
            {
                _value = value;
            }
                
        }

        public virtual int  LineStatus {
            get { return _lineStatus; } 
            
            set
            {
                _lineStatus = value;
            }
                
        }

        public virtual string  Comments {
            get { return _comments; } 
            
            set
            {
                _comments = value;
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

        public virtual Brand Brand {
            get { return _brand; } 
            
            set
            {
                _brand = value;
            }
                
        }

        public virtual Category Category {
            get { return _category; } 
            
            set
            {
                _category = value;
            }
                
        }

        public virtual Item Item {
            get { return _item; } 
            
            set
            {
                _item = value;
            }
                
        }

        public virtual StdItem StdItem {
            get { return _stdItem; } 
            
            set
            {
                _stdItem = value;
            }
                
        }
        
        public virtual PriceList PriceList {
            get { return _priceList; } 
            
            set
            {
                _priceList = value;
            }
                
        }

        #endregion
        #region GetHashCode() Override
        /// <summary>
        /// The hash is built from the type name and the nine scalar fields. Brand, Category, Item,
        /// StdItem and PriceList are left out, so two lines with identical values on different
        /// lists or items give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            _hCode.Append(_listingYear);
            _hCode.Append(_uMCode);
            // Decimal text keeps the stored scale. A MinQty of 1.0 and one of 1.00 are equal as
            // decimals but append "1.0" and "1.00", giving different hashes.
            _hCode.Append(_minQty);
            _hCode.Append(_value);
            _hCode.Append(_lineStatus);
            _hCode.Append(_comments);
            _hCode.Append(_createdDate);
            _hCode.Append(_updatedDate);
            _hCode.Append(_version);

            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
