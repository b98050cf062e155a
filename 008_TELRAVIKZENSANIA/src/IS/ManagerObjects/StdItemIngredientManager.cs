/*
 * Data access for StdItemIngredient records with int keys, taken wholly from ManagerBase; the
 * second constructor passes a given INHibernateSession to the base.
 */
namespace TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects
{
    using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    
    public class StdItemIngredientManager : ManagerBase<StdItemIngredient, int>
    {
        public StdItemIngredientManager()
        {
        }
        public StdItemIngredientManager(INHibernateSession session)
            : base(session)
        {
        }
    }
}
