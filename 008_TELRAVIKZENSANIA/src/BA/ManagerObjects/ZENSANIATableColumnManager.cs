/*
 * Gives ZENSANIATableColumn records a manager on ManagerBase, adding one lookup that lists the
 * columns belonging to a given ZENSANIATable.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
	/// <summary>
	/// ZENSANIATableColumn的管理类。
	/// </summary>
	public class ZENSANIATableColumnManager : ManagerBase<ZENSANIATableColumn, int>
	{		
    public ZENSANIATableColumnManager()
    {
    }
    
    public ZENSANIATableColumnManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins the ZENSANIATable association and restricts its Id to the argument. Every matching
        /// column is returned in no set order and unpaged.
        /// </summary>
        public IList<ZENSANIATableColumn> GetByZENSANIATableID(System.Int32 zensaNiaTable)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ZENSANIATableColumn));
            ICriteria zensaNiaTableCriteria = criteria.CreateCriteria("ZENSANIATable");
            zensaNiaTableCriteria.Add(Restrictions.Eq("Id", zensaNiaTable));
            return criteria.List<ZENSANIATableColumn>();
        }
        
        
	}
}
