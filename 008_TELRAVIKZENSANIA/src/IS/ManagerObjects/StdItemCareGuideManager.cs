/*
 * Data access for StdItemCareGuide records with int keys, taken wholly from ManagerBase; the
 * second constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    
    public class StdItemCareGuideManager : ManagerBase<StdItemCareGuide, int>
    {
        public StdItemCareGuideManager()
        {
        }
        public StdItemCareGuideManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
