/*
 * Holds one allocation record for a PRT and one of its PRTDetail lines: standard item and item
 * IDs, storage area, an inventory summary ID, location and lot, unit, and allocated, picked and
 * base allocated quantities. Properties are plain virtual get/set pairs with no checks, so nothing
 * here keeps QtyPicked within QtyAlloc or adds the record to either parent's list. GetHashCode
 * hashes a text built from the type name and the scalar fields only.
 */
using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	/// <summary>
	/// Serializable; both parents can hold this record in their lists while it points back at them,
	/// so the graph has cycles that serialization resolves by object identity.
	/// </summary>
	[Serializable]
	public class PRTInvAllocDetail : BusinessBase<Int32>
	{
		private int _stdItemID;
		/// <summary>
		/// Item links here are plain ints, ItemID and StdItemID; unlike PRTDetail, no Item object
		/// is referenced, and 0 means unset.
		/// </summary>
		private int _itemID;
		private int _storageAreaID;
		private int _invSummaryID;
		private string _locationCode;
		private string _lotNo;
		/// <summary>
		/// Starts as an empty string, while _locationCode and _lotNo start as null.
		/// </summary>
		private string _uMCode = string.Empty;
		/// <summary>
		/// QtyAlloc, QtyPicked and BaseQtyAlloc are independent fields; none is computed from
		/// another or from the line's Factor.
		/// </summary>
		private decimal _qtyAlloc;
		private decimal _qtyPicked;
		private decimal _baseQtyAlloc;
		private System.DateTime _createdDate;
		private System.DateTime _updatedDate;
		private User _createdUser;
		private User _updatedUser;
		private byte[] _version;
		/// <summary>
		/// Both parent links are stored separately, so the PRT here is not forced to match
		/// PRTDetail.PRT.
		/// </summary>
		private PRT _pRT;
		private PRTDetail _pRTDetail;

		/// <summary>
		///	Constructor.
		/// </summary>
		public PRTInvAllocDetail(){}
		/// <summary>
		/// Get the hash code for current entity.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode() 
		{
			// Fields are joined with no separator: StdItemID 5, ItemID 73 and StorageAreaID 3
			// append "5733", exactly as 57, 3 and 3 do, so those records share a hash.
			StringBuilder sb = new StringBuilder();
			sb.Append(GetType().FullName);
			sb.Append(_stdItemID);
			sb.Append(_itemID);
			sb.Append(_storageAreaID);
			sb.Append(_invSummaryID);
			sb.Append(_locationCode);
			// A null LotNo or LocationCode appends nothing, the same as an empty string.
			sb.Append(_lotNo);
			sb.Append(_uMCode);
			sb.Append(_qtyAlloc);
			sb.Append(_qtyPicked);
			sb.Append(_baseQtyAlloc);
			sb.Append(_createdDate);
			sb.Append(_updatedDate);
			// The version array adds only its type name, or nothing when null.
			sb.Append(_version);
			// Users and both parent links are excluded; since the hash follows mutable fields,
			// editing a record while it sits in a hash-based collection leaves it under the old
			// hash.
			return sb.ToString().GetHashCode();
		}


		
		/// <summary>
		/// StdItemID.
		/// </summary>
		public virtual int StdItemID
		{
			set 
			{
				this._stdItemID = value ;
			}
			get 
			{
				return this._stdItemID;
			}
		}
		/// <summary>
		/// ItemID.
		/// </summary>
		public virtual int ItemID
		{
			set 
			{
				this._itemID = value ;
			}
			get 
			{
				return this._itemID;
			}
		}
		/// <summary>
		/// StorageAreaID.
		/// </summary>
		public virtual int StorageAreaID
		{
			set 
			{
				this._storageAreaID = value ;
			}
			get 
			{
				return this._storageAreaID;
			}
		}
		/// <summary>
		/// InvSummaryID.
		/// </summary>
		public virtual int InvSummaryID
		{
			set 
			{
				this._invSummaryID = value ;
			}
			get 
			{
				return this._invSummaryID;
			}
		}
		/// <summary>
		/// LocationCode.
		/// </summary>
		public virtual string LocationCode
		{
			set 
			{
				this._locationCode = value ;
			}
			get 
			{
				return this._locationCode;
			}
		}
		/// <summary>
		/// LotNo.
		/// </summary>
		public virtual string LotNo
		{
			set 
			{
				this._lotNo = value ;
			}
			get 
			{
				return this._lotNo;
			}
		}
		/// <summary>
		/// UMCode.
		/// </summary>
		public virtual string UMCode
		{
			set 
			{
				this._uMCode = value ;
			}
			get 
			{
				return this._uMCode;
			}
		}
		/// <summary>
		/// QtyAlloc.
		/// </summary>
		public virtual decimal QtyAlloc
		{
			set 
			{
				this._qtyAlloc = value ;
			}
			get 
			{
				return this._qtyAlloc;
			}
		}
		/// <summary>
		/// QtyPicked.
		/// </summary>
		public virtual decimal QtyPicked
		{
			set 
			{
				this._qtyPicked = value ;
			}
			get 
			{
				return this._qtyPicked;
			}
		}
		/// <summary>
		/// BaseQtyAlloc.
		/// </summary>
		public virtual decimal BaseQtyAlloc
		{
			set 
			{
				this._baseQtyAlloc = value ;
			}
			get 
			{
				return this._baseQtyAlloc;
			}
		}
		/// <summary>
		/// CreatedDate.
		/// </summary>
		public virtual System.DateTime CreatedDate
		{
			set 
			{
				this._createdDate = value ;
			}
			get 
			{
				return this._createdDate;
			}
		}
		/// <summary>
		/// UpdatedDate.
		/// </summary>
		public virtual System.DateTime UpdatedDate
		{
			set 
			{
				this._updatedDate = value ;
			}
			get 
			{
				return this._updatedDate;
			}
		}

		/// <summary>
		/// CreatedUser.
		/// </summary>
		public virtual User CreatedUser
		{
			set 
			{
				this._createdUser = value ;
			}
			get 
			{
				return this._createdUser;
			}

		}

		/// <summary>
		/// UpdatedUser.
		/// </summary>
		public virtual User UpdatedUser
		{
			set 
			{
				this._updatedUser = value ;
			}
			get 
			{
				return this._updatedUser;
			}

		}
		/// <summary>
		/// Version.
		/// </summary>
		public virtual byte[] Version
		{
			set 
			{
				this._version = value ;
			}
			get 
			{
				return this._version;
			}
		}
		/// <summary>
		/// PRT.
		/// </summary>
		public virtual PRT PRT
		{
			set 
			{
				this._pRT = value ;
			}
			get 
			{
				return this._pRT;
			}

		}
		/// <summary>
		/// PRTDetail.
		/// </summary>
		public virtual PRTDetail PRTDetail
		{
			set 
			{
				this._pRTDetail = value ;
			}
			get 
			{
				return this._pRTDetail;
			}

		}




	}
}
