/*
 * Gives CatalogGroup records a manager on ManagerBase, adding two paged lookups that join the
 * BaEntitys association under the alias BaEntitys. Both build a framework Search rather than using
 * this.Session, and both return a ZENSANIAList shaped by the caller's PagingOptions.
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
	/// CatalogGroup的管理类。
	/// </summary>
	public class CatalogGroupManager : ManagerBase<CatalogGroup, int>
	{
            

        /// <summary>
        /// A group is kept if either test holds: its BGID equals bgId, or one of its joined
        /// BaEntitys has Id entityId. With bgId 3 and entityId 7, a group with BGID 3 qualifies
        /// even when it has no link to entity 7.
        /// </summary>
        public ZENSANIAList<CatalogGroup> getEntityCatalogByBgIdAndEntityId(int bgId,
            int entityId, PagingOptions pagingOptions)
        {
            Search<CatalogGroup> _crit = new Search<CatalogGroup>();
            _crit.JoinAssociation("BaEntitys", "BaEntitys");
            _crit.AddCondition(Restrictions.Or(
                Restrictions.Eq("BGID", bgId), Restrictions.Eq("BaEntitys.Id", entityId)
            ));
            return _crit.List(pagingOptions);
             
        }

        /// <summary>
        /// Keeps only groups that have a joined BaEntitys row whose Id equals entityId, with no
        /// BGID test, and returns the page that pagingOptions selects.
        /// </summary>
        public ZENSANIAList<CatalogGroup> getEntityCatalogByEntityId(int entityId, PagingOptions pagingOptions)
        {
            Search<CatalogGroup> _crit = new Search<CatalogGroup>();
            _crit.JoinAssociation("BaEntitys", "BaEntitys");
            _crit.AddCondition(
                 Restrictions.Eq("BaEntitys.Id", entityId)
            );
            return _crit.List(pagingOptions);

        }

    public CatalogGroupManager()
    {
    }
    
    public CatalogGroupManager(INHibernateSession session) : base(session)
    {
    }
    
	}
}
