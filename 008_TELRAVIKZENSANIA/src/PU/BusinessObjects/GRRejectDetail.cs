/*
 * Holds one rejected quantity with its reason code and comments. It is tied to a GR header and a
 * GRDetail line by two separate references that nothing here keeps consistent. GetHashCode hashes
 * the type name and scalar fields as text.
 */
using System;
using System.Text;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
	[Serializable]
	public class GRRejectDetail : TELRAVIK.Framework.DataAccess.BusinessBase<int>
	{
		public GRRejectDetail()
		{
		}

		/// <summary>
		/// Only the quantity, reason code, comments, dates and Version go into the string. A
		/// QtyRejected of 3 with reason 12 reads "312", the same as 31 with reason 2.
		/// </summary>
		public override int GetHashCode()
		{
			StringBuilder builder = new StringBuilder();
			
			builder.Append(this.GetType().FullName);
			
			// 拒绝数量
			builder.Append(_qtyRejected);
			// 扣款原因代码
			builder.Append(_complaintReasonCode);
			// 备注
			builder.Append(_comments);
			// 创建日期
			builder.Append(_createdDate);
			// 更新日期
			builder.Append(_updatedDate);
			// 版本号
			builder.Append(_version);
						
			return builder.ToString().GetHashCode();
		}
		#region Persistent Properties
		// 拒绝数量
		private decimal _qtyRejected;
		// 扣款原因代码
		private int _complaintReasonCode;
		// 备注
		private string _comments;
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

		/// <summary>
		/// Any decimal is accepted, zero and negative values included, and nothing here sums these
		/// entries into the line's QtyRejected.
		/// </summary>
		public virtual decimal QtyRejected
		{
			get { return _qtyRejected; }
			set { _qtyRejected = value; }
		}
		public virtual int ComplaintReasonCode
		{
			get { return _complaintReasonCode; }
			set { _complaintReasonCode = value; }
		}
		public virtual string Comments
		{
			get { return _comments; }
			set { _comments = value; }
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
		public virtual GRDetail GRDetail
		{
			get { return _gRDetail; }
			set { _gRDetail = value; }
		}
        #endregion
	}
}
