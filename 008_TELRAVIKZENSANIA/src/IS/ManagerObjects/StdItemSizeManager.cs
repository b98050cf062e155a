/*
 * Data access for StdItemSize records with int keys, adding a query that returns every size row
 * for one standard item.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;
    
    public class StdItemSizeManager : ManagerBase<StdItemSize, int>
    {
        public StdItemSizeManager()
        {
        }
        public StdItemSizeManager(INHibernateSession session)
            : base(session)
        {
        }
        public ZENSANIAList<StdItemSize> GetByStdItemID(int stdItemID)
        {
            // Matches StdItemID exactly and returns the whole result list, which may be empty,
            // from a new manager made with the parameterless constructor.
            Filter f = Filter.Equal("StdItemID", stdItemID);
            StdItemSizeManager manager = new StdItemSizeManager();
            return manager.GetByCriteria(f);
        }
    }
}
