/*
 * Holds one table record as a serializable object that derives from BusinessBase<Int32>. It keeps
 * a table name and two lists, of ZENSANIATableColumn and ZENSANIATableLn objects, that start
 * empty. GetHashCode depends on the type name and TableName alone.
 */
using System;
using System.Text;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using System.Collections.Generic;

// This is a business based table file

namespace TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects
{
    /// <summary>
    /// ZENSANIATable
    /// ZENSANIATable
    /// </summary>
    [Serializable]
    public class ZENSANIATable : BusinessBase<Int32>
    {
        #region Fields And Properties

        private String _tableName;
        /// <summary>
        /// Both lists are created with the object and returned by reference, so callers add to them
        /// in place. The setters can replace them with null.
        /// </summary>
        private IList<ZENSANIATableColumn> _zensaNiaTableColumns = new List<ZENSANIATableColumn>();
        private IList<ZENSANIATableLn> _zensaNiaTableLns = new List<ZENSANIATableLn>();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ZENSANIATable()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// GetHashCode
        /// </summary>
        public override Int32 GetHashCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().FullName);
            
            // A null TableName appends nothing, so a table without a name hashes the same as one
            // with an empty name, and changes to either list never alter the hash.
            sb.Append(_tableName);
            
            return sb.ToString().GetHashCode();
        }
        #endregion

        #region Get Set
        /// <summary>
        /// TableName
        /// </summary>
        public virtual String TableName
        {
            get { return _tableName; }
            set { _tableName = value;}
        }
        /// <summary>
        /// ZENSANIATableColumn
        /// </summary>
        public virtual IList<ZENSANIATableColumn> ZENSANIATableColumns
        {
            get { return _zensaNiaTableColumns; }
            set { _zensaNiaTableColumns = value;}
        }
        /// <summary>
        /// ZENSANIATableLn
        /// </summary>
        public virtual IList<ZENSANIATableLn> ZENSANIATableLns
        {
            get { return _zensaNiaTableLns; }
            set { _zensaNiaTableLns = value;}
        }
        #endregion

    }
}
