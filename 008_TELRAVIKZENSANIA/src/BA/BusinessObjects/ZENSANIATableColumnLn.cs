/*
 * Stores a language code and description for one ZENSANIATableColumn.
 */
using System;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class ZENSANIATableColumnLn: BusinessBase<int>
	{
				
		#region Attributs
		
		
		private string _languageCode = String.Empty;
		
		private string _description = String.Empty;
		
		private ZENSANIATableColumn _zensaNiaTableColumn;
		    #endregion
			
		    #region Constructors
        public ZENSANIATableColumnLn() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// Language code and description are joined without a separator, so "EN" with "X" and "E"
        /// with "NX" give the same text; both start as empty strings, so a new object hashes as its
        /// type name alone.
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
		
		
		public virtual ZENSANIATableColumn ZENSANIATableColumn 
		{
		    get { return _zensaNiaTableColumn;  }
		    set { _zensaNiaTableColumn = value; }
		}
		#endregion
	}
}
