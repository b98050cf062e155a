/*
 * Stores a language code and description for one ZENSANIATable.
 */
using System;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class ZENSANIATableLn: BusinessBase<int>
	{
				
		#region Attributs
		
		
		private string _languageCode = String.Empty;
		
		private string _description = String.Empty;
		
		private ZENSANIATable _zensaNiaTable;
		    #endregion
			
		    #region Constructors
        public ZENSANIATableLn() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// The owning table is left out, and the two strings are joined directly, so language "FR"
        /// with description "A" matches language "F" with description "RA".
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._languageCode);          	      
			hashCodeStrBld.Append(this._description);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual string LanguageCode 
		{
		    get { return _languageCode;  }
		    set { _languageCode = value; }
		}
		
		
		public virtual string Description 
		{
		    get { return _description;  }
		    set { _description = value; }
		}
		
		
		public virtual ZENSANIATable ZENSANIATable 
		{
		    get { return _zensaNiaTable;  }
		    set { _zensaNiaTable = value; }
		}
		#endregion
	}
}
