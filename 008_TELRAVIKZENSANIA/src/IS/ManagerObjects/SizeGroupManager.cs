/*
 * Data access for SizeGroup records with int keys, taken wholly from ManagerBase; the second
 * constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    
    public class SizeGroupManager : ManagerBase<SizeGroup, int>
    {
        public SizeGroupManager()
        {
        }
        public SizeGroupManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
