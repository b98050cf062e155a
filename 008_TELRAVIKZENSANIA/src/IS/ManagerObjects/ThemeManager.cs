/*
 * Data access for Theme records with int keys, taken wholly from ManagerBase; the second
 * constructor passes a given session to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    public class ThemeManager : ManagerBase<Theme, int>
    {
        public ThemeManager()
        {
        }
        public ThemeManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
