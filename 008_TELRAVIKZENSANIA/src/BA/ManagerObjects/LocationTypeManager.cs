/*
 * Reads LocationType records through NHibernate, extending the int-keyed ManagerBase with one
 * finder that selects location types by the Id of their Warehouse.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class LocationTypeManager : ManagerBase<LocationType, int>
    {
        public LocationTypeManager() {}
        public LocationTypeManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Joins the Warehouse association as a subcriteria and returns every LocationType whose
        /// Warehouse Id equals the argument, or an empty list.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.LocationType> GetByWarehouseID(int warehouseWarehouse)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(LocationType));
            ICriteria assocCrit = crit.CreateCriteria("Warehouse");
            assocCrit.Add(Restrictions.Eq("Id", warehouseWarehouse));
            return crit.List<LocationType>();
        }
    
    }
}
