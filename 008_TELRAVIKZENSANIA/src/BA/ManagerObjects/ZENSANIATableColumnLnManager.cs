/*
 * Gives ZENSANIATableColumnLn records a manager on ManagerBase, adding one lookup that lists rows
 * belonging to a given ZENSANIATableColumn.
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
	/// ZENSANIATableColumnLn的管理类。
	/// </summary>
	public class ZENSANIATableColumnLnManager : ManagerBase<ZENSANIATableColumnLn, int>
	{		
    public ZENSANIATableColumnLnManager()
    {
    }
    
    public ZENSANIATableColumnLnManager(INHibernateSession session) : base(session)
    {
    }
    
        /// <summary>
        /// Joins the ZENSANIATableColumn association and keeps rows whose column Id equals the
        /// argument. All matching rows are returned unpaged; an unknown id gives an empty list.
        /// </summary>
        public IList<ZENSANIATableColumnLn> GetByZENSANIATableColumnID(System.Int32 zensaNiaTableColumn)
        {
            ICriteria criteria = this.Session.GetISession().CreateCriteria(typeof(ZENSANIATableColumnLn));
            ICriteria zensaNiaTableColumnCriteria = criteria.CreateCriteria("ZENSANIATableColumn");
            zensaNiaTableColumnCriteria.Add(Restrictions.Eq("Id", zensaNiaTableColumn));
            return criteria.List<ZENSANIATableColumnLn>();
        }
        
        
	}
}
