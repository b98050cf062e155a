/*
 * Holds one detail line of a PHC slip: line number, unit, lot and location, ledger, actual and
 * difference quantities, two string flags, a remark, audit users and dates, a version array, and
 * references to an item, standard item, storage area and PHCSlip. Every property is a plain
 * virtual get/set over its backing field. There is no validation and no derived value, so callers
 * must keep related values consistent themselves. GetHashCode is the only logic: it folds the type
 * name and the scalar fields into one string and hashes that string, leaving every object
 * reference out.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects
{
    using System;
    using TELRAVIK.Framework.DataAccess;
    using System.Text;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

    [Serializable]
    public class PHCSlipDetail : BusinessBase<System.Int32>
    {
		/// <summary>
		/// A plain int defaulting to 0; nothing in this class checks that line numbers are unique
		/// or positive.
		/// </summary>
		private System.Int32 _lineNumber;
		/// <summary>
		/// These four strings start empty, while _lotNo, _locationNo and _remark start as null.
		/// StringBuilder appends nothing for either case, so a null and an empty value give the
		/// same hash.
		/// </summary>
		private System.String _uMCode = string.Empty;
		private System.String _isLotControl = string.Empty;
		private System.String _lotNo;
		private System.String _locationNo;
		/// <summary>
		/// The three quantities are independent decimals that start at 0; none is computed from the
		/// others here.
		/// </summary>
		private System.Decimal _ledgerQty;
		private System.Decimal _actualQty;
		private System.Decimal _diffQty;
		/// <summary>
		/// Kept as strings rather than bools; this class puts no limit on which values they hold.
		/// </summary>
		private System.String _needAdjusted = string.Empty;
		private System.String _remark;
		private System.String _dataFlag = string.Empty;
		/// <summary>
		/// The object references are left out of GetHashCode. Because the class is [Serializable],
		/// binary serialization also walks these references, so their types must be serializable
		/// for it to succeed.
		/// </summary>
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _createdUser;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.User _updatedUser;
		/// <summary>
		/// Both dates start at DateTime.MinValue because DateTime cannot be null, and a new
		/// instance hashes with that value.
		/// </summary>
		private System.DateTime _createdDate = DateTime.MinValue;
		private System.DateTime _updatedDate = DateTime.MinValue;
		private System.Byte[] _version;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Item _item;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StdItem _stdItem;
		private TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.StorageArea _storageArea;
		private PHCSlip _pHCSlip;
		/// <summary>
		/// Stored as a plain int rather than an object reference, unlike Item, StdItem or
		/// StorageArea, so it takes part in GetHashCode while those references do not.
		/// </summary>
		private System.Int32 _invSummaryID;
        
        /// <summary>
        /// Leaves every field at its initializer default; values are assigned afterwards through
        /// the properties.
        /// </summary>
        public PHCSlipDetail() : base()
        {
        }
        
        /// <summary>
        /// Appends the full type name and then each scalar field in declaration order, and returns
        /// the hash of the resulting string. Nothing from the base class is appended. Two instances
        /// with equal scalar fields therefore hash alike even if their references differ.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            // Leading with the type name gives a subclass instance with the same field values a
            // different string.
            sb.Append(GetType().FullName);
            
                        	sb.Append(this._lineNumber);
                          	sb.Append(this._uMCode);
                          	sb.Append(this._isLotControl);
                          	sb.Append(this._lotNo);
                          	sb.Append(this._locationNo);
                          	sb.Append(this._ledgerQty);
                          	sb.Append(this._actualQty);
                          	sb.Append(this._diffQty);
                          	sb.Append(this._needAdjusted);
                          	sb.Append(this._remark);
                          	sb.Append(this._dataFlag);
                          	sb.Append(this._createdDate);
                          	sb.Append(this._updatedDate);
                          	sb.Append(this._version);
                          	sb.Append(this._invSummaryID);
            // Every appended field has a public setter, so the result changes whenever one of them
            // is set. An instance kept in a hashed collection must not have these fields changed
            // while it is there.
            return sb.ToString().GetHashCode();
        }
        
        
                       	        public virtual System.Int32 LineNumber 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._lineNumber;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._lineNumber = value;
                         	       }
    	    	    }

              	                /// <summary>
              	                /// Holds only the identifier, so setting or reading it loads
              	                /// nothing.
              	                /// </summary>
              	                public virtual System.Int32 InvSummaryID 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._invSummaryID;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._invSummaryID = value;
                         	       }
    	    	    }

              	                public virtual System.String UMCode 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._uMCode;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._uMCode = value;
                         	       }
    	    	    }

              	                public virtual System.String IsLotControl 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._isLotControl;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._isLotControl = value;
                         	       }
    	    	    }

              	                public virtual System.String LotNo 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._lotNo;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._lotNo = value;
                         	       }
    	    	    }

              	                public virtual System.String LocationNo 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._locationNo;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._locationNo = value;
                         	       }
    	    	    }

              	                public virtual System.Decimal LedgerQty 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._ledgerQty;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._ledgerQty = value;
                         	       }
    	    	    }

              	                public virtual System.Decimal ActualQty 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._actualQty;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._actualQty = value;
                         	       }
    	    	    }

              	                /// <summary>
              	                /// Returns the stored value only. With LedgerQty 10 and ActualQty
              	                /// 8, DiffQty stays 0 until it is assigned, and later changes to
              	                /// either quantity do not update it.
              	                /// </summary>
              	                public virtual System.Decimal DiffQty 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._diffQty;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._diffQty = value;
                         	       }
    	    	    }

              	                public virtual System.String NeedAdjusted 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._needAdjusted;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._needAdjusted = value;
                         	       }
    	    	    }

              	                public virtual System.String Remark 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._remark;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._remark = value;
                         	       }
    	    	    }

              	                public virtual System.String DataFlag 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._dataFlag;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._dataFlag = value;
                         	       }
    	    	    }

                          /// <summary>
                          /// CreatedUser and UpdatedUser are references, unlike the dates beside
                          /// them, so changing them leaves GetHashCode unchanged.
                          /// </summary>
                          public virtual BA.BusinessObjects.User CreatedUser 
                          {
                            	 get
                        	    {
                            	    return this._createdUser;
               	    	        }
                        		set
                            	{
                    		        this._createdUser = value;
                          }
	        }

                          public virtual BA.BusinessObjects.User UpdatedUser 
                          {
                            	 get
                        	    {
                            	    return this._updatedUser;
               	    	        }
                        		set
                            	{
                    		        this._updatedUser = value;
                          }
	        }

              	                /// <summary>
              	                /// Returns DateTime.MinValue until a date is assigned.
              	                /// </summary>
              	                public virtual System.DateTime CreatedDate 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._createdDate;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._createdDate = value;
                         	       }
    	    	    }

              	                public virtual System.DateTime UpdatedDate 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._updatedDate;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._updatedDate = value;
                         	       }
    	    	    }

              	                /// <summary>
              	                /// Hands out and stores the array reference itself, so changing
              	                /// bytes through the getter changes the array held here.
              	                /// </summary>
              	                public virtual System.Byte[] Version 
    	            	    {
    	    	            	get
    	    	        	    {
    	    	            	    return this._version;
    	    	        	    }
                        		set
    	    	            	{
    	    	        		        this._version = value;
                         	       }
    	    	    }

                          /// <summary>
                          /// Item and StdItem are set separately; nothing here checks that they
                          /// agree.
                          /// </summary>
                          public virtual BA.BusinessObjects.Item Item 
                          {
                            	 get
                        	    {
                            	    return this._item;
               	    	        }
                        		set
                            	{
                    		        this._item = value;
                          }
	        }

                          public virtual BA.BusinessObjects.StdItem StdItem 
                          {
                            	 get
                        	    {
                            	    return this._stdItem;
               	    	        }
                        		set
                            	{
                    		        this._stdItem = value;
                          }
	        }

                          public virtual BA.BusinessObjects.StorageArea StorageArea 
                          {
                            	 get
                        	    {
                            	    return this._storageArea;
               	    	        }
                        		set
                            	{
                    		        this._storageArea = value;
                          }
	        }

                          /// <summary>
                          /// The setter only stores the reference; it does nothing on the PHCSlip
                          /// side.
                          /// </summary>
                          public virtual TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.PHCSlip PHCSlip 
                          {
                            	 get
                        	    {
                            	    return this._pHCSlip;
               	    	        }
                        		set
                            	{
                    		        this._pHCSlip = value;
                          }
	        }

    }
}
