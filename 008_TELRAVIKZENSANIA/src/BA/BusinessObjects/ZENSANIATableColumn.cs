/*
 * Describes one column of a ZENSANIATable: its name, type text, a length held as a double, and
 * nullable and key markers kept as strings. It holds a back reference to its table and a list of
 * ZENSANIATableColumnLn entries, each carrying a language code and description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.DataAccess;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
	[Serializable]
	public class ZENSANIATableColumn: BusinessBase<int>
	{
				
		#region Attributs
		
		
		/// <summary>
		/// ColumnName, IsNullable and IsPK start as empty strings; ColumnType starts as null.
		/// </summary>
		private string _columnName = String.Empty;
		
		private string _columnType;
		
		/// <summary>
		/// As a double, the length is appended to the hash in the current culture's number format,
		/// so 10.5 becomes "10,5" under a culture that uses a comma as decimal separator.
		/// </summary>
		private double _columnLength;
		
		private string _isNullable = String.Empty;
		
		private string _isPK = String.Empty;
		
		private ZENSANIATable _zensaNiaTable;
		
		/// <summary>
		/// Starts as an empty list; the getter returns the stored list itself.
		/// </summary>
		private IList<ZENSANIATableColumnLn> _zensaNiaTableColumnLns = new List<ZENSANIATableColumnLn>();
		    #endregion
			
		    #region Constructors
        public ZENSANIATableColumn() { }
        #endregion
		
		#region GetHashCode
        /// <summary>
        /// The table reference and the language list are left out, so only the five scalar fields
        /// and the type name decide the hash.
        /// </summary>
        public override int GetHashCode()
        {
            StringBuilder hashCodeStrBld = new StringBuilder();
			hashCodeStrBld.Append(this.GetType().FullName);			
			
			hashCodeStrBld.Append(this._columnName);          	      
			hashCodeStrBld.Append(this._columnType);          	      
			hashCodeStrBld.Append(this._columnLength);          	      
			hashCodeStrBld.Append(this._isNullable);          	      
			hashCodeStrBld.Append(this._isPK);          	      
            return hashCodeStrBld.ToString().GetHashCode(); 
        }
		#endregion
		
		#region Properties
		
		public virtual string ColumnName 
		{
		    get { return _columnName;  }
		    set { _columnName = value; }
		}
		
		
		public virtual string ColumnType 
		{
		    get { return _columnType;  }
		    set { _columnType = value; }
		}
		
		
		public virtual double ColumnLength 
		{
		    get { return _columnLength;  }
		    set { _columnLength = value; }
		}
		
		
		public virtual string IsNullable 
		{
		    get { return _isNullable;  }
		    set { _isNullable = value; }
		}
		
		
		public virtual string IsPK 
		{
		    get { return _isPK;  }
		    set { _isPK = value; }
		}
		
		
		public virtual ZENSANIATable ZENSANIATable 
		{
		    get { return _zensaNiaTable;  }
		    set { _zensaNiaTable = value; }
		}
		
		
		public virtual IList<ZENSANIATableColumnLn> ZENSANIATableColumnLns 
		{
		    get { return _zensaNiaTableColumnLns;  }
		    set { _zensaNiaTableColumnLns = value; }
		}
		#endregion
	}
}
