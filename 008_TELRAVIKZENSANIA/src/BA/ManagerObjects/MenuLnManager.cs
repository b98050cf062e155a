/*
 * Reads MenuLn records through NHibernate, extending the int-keyed ManagerBase with one finder
 * that selects lines by the Id of their Menu.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class MenuLnManager : ManagerBase<MenuLn, int>
    {
        public MenuLnManager() {}
        public MenuLnManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the Menu association and returns every MenuLn whose Menu Id equals menuMenu. The
        /// order is not set here.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.MenuLn> GetByMenuID(int menuMenu)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(MenuLn));
            ICriteria assocCrit = crit.CreateCriteria("Menu");
            assocCrit.Add(Restrictions.Eq("Id", menuMenu));
            return crit.List<MenuLn>();
        }

    }
}
