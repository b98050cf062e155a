/*
 * Data access for StdItemColor records with int keys, adding a query that returns every color row
 * for one standard item.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;
    
    public class StdItemColorManager : ManagerBase<StdItemColor, int>
    {
        public StdItemColorManager()
        {
        }
        public StdItemColorManager(INHibernateSession session)
            : base(session)
        {
        }
        public ZENSANIAList<StdItemColor> GetByStdItemID(int stdItemID)
        {
            // Matches StdItemID exactly and returns the whole result list, which may be empty,
            // from a new manager made with the parameterless constructor.
            Filter f = Filter.Equal("StdItemID", stdItemID);
            StdItemColorManager manager = new StdItemColorManager();
            return manager.GetByCriteria(f);
        }
    }
}
