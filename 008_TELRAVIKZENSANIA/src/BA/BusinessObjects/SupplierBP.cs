#pragma warning disable 1591
using System;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	/// <summary>
	/// Object representation for table SupplierBP.
	/// </summary>
	public class SupplierBP : BP
	{
		///<summary>
		/// Getter and setter for element BASupplier
		///</summary>
		public virtual Supplier BASupplier
		{
			// Not kept in step with Supplier.SupplierBP. Set both ends together.
			get;
			set;
		}
	}
}

#pragma warning restore
