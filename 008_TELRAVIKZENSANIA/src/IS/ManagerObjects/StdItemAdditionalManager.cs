/*
 * Data access for StdItemAdditional records with int keys, taken wholly from ManagerBase; the
 * second constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    public class StdItemAdditionalManager : ManagerBase<StdItemAdditional, int>
    {
        public StdItemAdditionalManager()
        {
        }
        public StdItemAdditionalManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
