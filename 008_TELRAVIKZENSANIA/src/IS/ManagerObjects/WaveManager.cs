/*
 * Data access for Wave records with int keys, taken wholly from ManagerBase; the second
 * constructor passes a given session to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    public class WaveManager : ManagerBase<Wave, int>
    {
        public WaveManager()
        {
        }
        public WaveManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
