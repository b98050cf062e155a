/*
 * Data access for CareSymbol records with int keys, taken wholly from ManagerBase; the second
 * constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    
    public class CareSymbolManager : ManagerBase<CareSymbol, int>
    {
        public CareSymbolManager()
        {
        }
        public CareSymbolManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
