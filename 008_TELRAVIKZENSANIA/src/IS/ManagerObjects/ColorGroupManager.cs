/*
 * Data access for ColorGroup records with int keys, taken wholly from ManagerBase; the second
 * constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;

    public class ColorGroupManager : ManagerBase<ColorGroup, int>
    {
        public ColorGroupManager()
        {
        }
        public ColorGroupManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
