/*
 * Holds one allocation entry under a receipt line. It records item ids, storage area and location
 * code, lot number and unit, the quantity allocated in base and in pricing units, and the quantity
 * already inspected. It references both the GR header and the GRDetail line. Properties only store
 * values, and GetHashCode hashes a string of the type name and scalar fields.
 */
using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	[Serializable]
	public class GRInvAllocDetail : TELRAVIK.Framework.DataAccess.BusinessBase<int>
	{
		public GRInvAllocDetail()
		{
		}

		/// <summary>
		/// The GR and GRDetail references are left out of the string, so two allocations with equal
		/// fields under different lines hash alike. StdItemID 1 followed by ItemID 23 reads "123",
		/// as do 12 and 3.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			
			builder.Append(this.GetType().FullName);
			
			// 物料
			builder.Append(_stdItemID);
			// 请购料品
			builder.Append(_itemID);
			// 库位ID
			builder.Append(_storageAreaID);
			// 库位编码
			builder.Append(_locationCode);
			// 批次号
			builder.Append(_lotNo);
			// 单位
			builder.Append(_uMCode);
			// 基本单位分配数量
			builder.Append(_baseQtyAlloc);
			// 计价单位分配数量
			builder.Append(_qtyAlloc);
			// 已完成检验数量
			builder.Append(_qtyCheckIned);
			// 创建日期
			builder.Append(_createdDate);
			// 更新日期
			builder.Append(_updatedDate);
			// 版本号
			builder.Append(_version);
						
			return builder.ToString().GetHashCode();
		}
		#region Persistent Properties
		// 物料
		private int _stdItemID;
		// 请购料品
		private int _itemID;
		// 库位ID
		private int _storageAreaID;
		// 库位编码
		private string _locationCode;
		// 批次号
		private string _lotNo;
		// 单位
		private string _uMCode = String.Empty;
		// 基本单位分配数量
		private decimal _baseQtyAlloc;
		// 计价单位分配数量
		private decimal _qtyAlloc;
		// 已完成检验数量
		private decimal _qtyCheckIned;
		// 创建日期
		private DateTime _createdDate = DateTime.MinValue;
		// 更新日期
		private DateTime _updatedDate = DateTime.MinValue;
		// 创建人信息
		private User _createdUser;
		// 更新人信息
		private User _updatedUser;
		// 版本号
		private byte[] _version;
		// 入库头
		private GR _gr;
		// 入库明细
		private GRDetail _gRDetail;

		public virtual int StdItemID
		{
			get { return _stdItemID; }
			set { _stdItemID = value; }
		}
		public virtual int ItemID
		{
			get { return _itemID; }
			set { _itemID = value; }
		}
		public virtual int StorageAreaID
		{
			get { return _storageAreaID; }
			set { _storageAreaID = value; }
		}
		public virtual string LocationCode
		{
			get { return _locationCode; }
			set { _locationCode = value; }
		}
		public virtual string LotNo
		{
			get { return _lotNo; }
			set { _lotNo = value; }
		}
		public virtual string UMCode
		{
			get { return _uMCode; }
			set { _uMCode = value; }
		}
		/// <summary>
		/// BaseQtyAlloc and QtyAlloc are set separately, and nothing here converts one into the
		/// other with the line's Factor.
		/// </summary>
		public virtual decimal BaseQtyAlloc
		{
			get { return _baseQtyAlloc; }
			set { _baseQtyAlloc = value; }
		}
		public virtual decimal QtyAlloc
		{
			get { return _qtyAlloc; }
			set { _qtyAlloc = value; }
		}
		public virtual decimal QtyCheckIned
		{
			get { return _qtyCheckIned; }
			set { _qtyCheckIned = value; }
		}
		public virtual DateTime CreatedDate
		{
			get { return _createdDate; }
			set { _createdDate = value; }
		}
		public virtual DateTime UpdatedDate
		{
			get { return _updatedDate; }
			set { _updatedDate = value; }
		}
		public virtual User CreatedUser
		{
			get { return _createdUser; }
			set { _createdUser = value; }
		}
		public virtual User UpdatedUser
		{
			get { return _updatedUser; }
			set { _updatedUser = value; }
		}
		public virtual byte[] Version
		{
			get { return _version; }
			set { _version = value; }
		}
		public virtual GR GR
		{
			get { return _gr; }
			set { _gr = value; }
		}
		/// <summary>
		/// Setting this does not add the entry to the line's GRInvAllocDetails. The GR reference is
		/// held separately, so the two can point to different headers unless the caller keeps them
		/// matched.
		/// </summary>
		public virtual GRDetail GRDetail
		{
			get { return _gRDetail; }
			set { _gRDetail = value; }
		}
        #endregion
	}
}
