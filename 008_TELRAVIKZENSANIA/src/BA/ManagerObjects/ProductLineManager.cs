/*
 * Gives ProductLine records the generic int-keyed access of ManagerBase, with a constructor that
 * hands a given session to the base and no extra queries.
 */
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    /// <summary>
	/// Summary description for ProductLineManager.
	/// </summary>
	public class ProductLineManager : ManagerBase<ProductLine, int>
	{
		
		public ProductLineManager()
		{
		}
		
		public ProductLineManager(INHibernateSession session) : base(session) {}  
        
      }

}
