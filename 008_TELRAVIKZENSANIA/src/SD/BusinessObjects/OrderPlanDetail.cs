/*
 * Holds a planned date and quantity, an allocation date with allocated and base allocated
 * quantities, and an integer status. It is linked to a StorageArea, an Order, an OrderDetail and a
 * list of DNDetail records. Properties store whatever they are given, and among the scalar fields
 * only the two dates are nullable. The class carries no audit or version fields, and its hash
 * covers just the six scalar values.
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
	public class OrderPlanDetail : BusinessBase<int>
	{
        #region Data Members
        private DateTime?        _plannedDate;
        private decimal           _plannedQty;
        private DateTime?        _invAllocDate;
        private decimal           _allocatedQty;
        private decimal           _baseAllocQty;
        private int           _status;
        #endregion
        #region Foreign objects
        private StorageArea _storageArea;
        private Order _order;
        private OrderDetail _orderDetail;
        /// <summary>
        /// Starts as an empty list, so a new instance can be added to straight away.
        /// DNDetailManager.GetByOrderPlanDetailID fetches DNDetail rows by their OrderPlanDetail
        /// association from the database rather than through this list.
        /// </summary>
        private IList<DNDetail> _dNDetails = new List<DNDetail>();
        #endregion
        #region Constructor(s)
        public OrderPlanDetail() {}
        #endregion
        #region Properties
        public virtual DateTime?  PlannedDate {
            get { return _plannedDate; } 
            
            set
            {
                _plannedDate = value;
            }
                
        }

        public virtual decimal  PlannedQty {
            get { return _plannedQty; } 
            
            set
            {
                _plannedQty = value;
            }
                
        }

        public virtual DateTime?  InvAllocDate {
            get { return _invAllocDate; } 
            
            set
            {
                _invAllocDate = value;
            }
                
        }

        public virtual decimal  AllocatedQty {
            get { return _allocatedQty; } 
            
            set
            {
                _allocatedQty = value;
            }
                
        }

        public virtual decimal  BaseAllocQty {
            get { return _baseAllocQty; } 
            
            set
            {
                _baseAllocQty = value;
            }
                
        }

        public virtual int  Status {
            get { return _status; } 
            
            set
            {
                _status = value;
            }
                
        }

        public virtual StorageArea StorageArea {
            get { return _storageArea; } 
            
            set
            {
                _storageArea = value;
            }
                
        }

        public virtual Order Order {
            get { return _order; } 
            
            set
            {
                _order = value;
            }
                
        }
        
        public virtual OrderDetail OrderDetail {
            get { return _orderDetail; } 
            
            set
            {
                _orderDetail = value;
            }
                
        }

        /// <summary>
        /// The setter swaps in the given list object, null included, so references to the previous
        /// list stop reflecting this instance.
        /// </summary>
        public virtual IList<DNDetail> DNDetails {
            get { return _dNDetails; } 
            
            set
            {
                _dNDetails = value;
            }
                
        }

        #endregion
        #region GetHashCode() Override
        /// <summary>
        /// Hashes the type name plus the six scalar fields. The Id and all four references,
        /// including the DNDetail list, are left out, so two objects with equal quantities, dates
        /// and status hash alike whatever Order they belong to.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder _hCode = new StringBuilder();
            _hCode.Append(GetType().FullName);

            // A null date boxes to null and appends nothing, so an unset PlannedDate adds no text.
            // A set date is formatted with the current culture.
            _hCode.Append(_plannedDate);
            _hCode.Append(_plannedQty);
            _hCode.Append(_invAllocDate);
            _hCode.Append(_allocatedQty);
            _hCode.Append(_baseAllocQty);
            _hCode.Append(_status);

            return _hCode.ToString().GetHashCode();
        }
        #endregion
	
	}
}
