/*
 * Data access for StdItemTechnicsReq records with int keys, taken wholly from ManagerBase; the
 * second constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    
    public class StdItemTechnicsReqManager : ManagerBase<StdItemTechnicsReq, int>
    {
        public StdItemTechnicsReqManager()
        {
        }
        public StdItemTechnicsReqManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
