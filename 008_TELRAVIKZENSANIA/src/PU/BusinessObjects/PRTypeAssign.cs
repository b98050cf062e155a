using System;
using System.Text;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects
{
    /// <summary>
    /// <see cref="NI.ZENSANIA.DataAccess.PU.BusinessObjects.PRTypeAssign"/> entity.
    /// </summary>
	[Serializable]
	public class PRTypeAssign : BusinessBase<Int32>
    {
        #region Fields
        private int _pUGroupCode;
		private string _comments;
		private PRType _pRType;

        #endregion

        /// <summary>
        ///	Constructor.
        /// </summary>
        public PRTypeAssign() { }

        /// <summary>
        /// Get the hash code for current entity.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode() 
		{
			// Only PUGroupCode and Comments feed the hash, and PRType is left out. Two assignments
			// that differ only in PRType hash alike, and a null Comments appends nothing.
			StringBuilder sb = new StringBuilder();
			sb.Append(GetType().FullName);
			sb.Append(_pUGroupCode);
			sb.Append(_comments);
			return sb.ToString().GetHashCode();
		}


		
        #region Public Properties

        /// <summary>
		/// PU_Group_Code.
		/// </summary>
		public virtual int PUGroupCode
		{
			set 
			{
				this._pUGroupCode = value ;
			}
			get 
			{
				return this._pUGroupCode;
			}
		}
		/// <summary>
		/// Comments.
		/// </summary>
		public virtual string Comments
		{
			set 
			{
				this._comments = value ;
			}
			get 
			{
				return this._comments;
			}
		}
		/// <summary>
		/// PRType.
		/// </summary>
		public virtual PRType PRType
		{
			set 
			{
				this._pRType = value ;
			}
			get 
			{
				return this._pRType;
			}

		}

        #endregion

    }
}
