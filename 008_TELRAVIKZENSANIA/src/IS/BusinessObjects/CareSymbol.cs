/*
 * Holds one care symbol's code, name, URL, description and version bytes as a serializable
 * persistent object with an Int32 key. Its properties are virtual, which NHibernate needs to build
 * proxies. Its hash is built from the current values of these fields.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects
{
    using System;
    using System.Text;
    using TELRAVIK.Framework.DataAccess;
	using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
	
[Serializable]

	public class CareSymbol : BusinessBase<System.Int32>
	{
		#region Default Constructor
		public CareSymbol(){}
		#endregion

        #region Override Method
        /// <summary>
        /// Concatenates the type name and the field values with no separator and hashes the string,
        /// so changing a field changes the hash. Null strings append nothing. A non-null byte array
        /// appends only its type name, not its contents.
        /// </summary>
        public override int GetHashCode()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(this.GetType().FullName);
			sb.Append(this._symbolCode);
			sb.Append(this._symbolName);
			sb.Append(this._sumbolUrl);
			sb.Append(this._symbolDesc);
			sb.Append(this._version);
			return sb.ToString().GetHashCode();
		}
         #endregion

		#region Persistent Properties
		#region SymbolCode
		/// <summary>
		/// Starts as an empty string rather than null; the same applies to SymbolName.
		/// </summary>
		private System.String _symbolCode = String.Empty;
		public virtual System.String SymbolCode
		{
			get{ return _symbolCode;}
			set{ _symbolCode = value;}
		}
		#endregion

		#region SymbolName
		private System.String _symbolName = String.Empty;
		public virtual System.String SymbolName
		{
			get{ return _symbolName;}
			set{ _symbolName = value;}
		}
		#endregion

		#region SumbolUrl
		/// <summary>
		/// Spelled SumbolUrl, and the property uses the same spelling; any mapping must match it.
		/// </summary>
		private System.String _sumbolUrl;
		public virtual System.String SumbolUrl
		{
			get{ return _sumbolUrl;}
			set{ _sumbolUrl = value;}
		}
		#endregion

		#region SymbolDesc
		private System.String _symbolDesc;
		public virtual System.String SymbolDesc
		{
			get{ return _symbolDesc;}
			set{ _symbolDesc = value;}
		}
		#endregion

		#region Version
		/// <summary>
		/// Content changes here do not alter GetHashCode, since StringBuilder appends only the
		/// array's type name.
		/// </summary>
		private System.Byte[] _version;
		public virtual System.Byte[] Version
		{
			get{ return _version;}
			set{ _version = value;}
		}
		#endregion

		#endregion
	}
}
