/*
 * Reads Location records through NHibernate on top of the int-keyed ManagerBase. The two finders
 * select locations by the Id of their LocationType or their Warehouse, each by joining that
 * association as a subcriteria.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate;
using NHibernate.Criterion;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects
{
    public class LocationManager : ManagerBase<Location, int>
    {
        public LocationManager() {}
        public LocationManager(INHibernateSession session) : base(session) {}
        /// <summary>
        /// Keeps locations whose LocationType Id equals the argument. Locations without a
        /// LocationType are excluded by the join.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Location> GetByLocationTypeID(int locationTypeLocationType)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Location));
            ICriteria assocCrit = crit.CreateCriteria("LocationType");
            assocCrit.Add(Restrictions.Eq("Id", locationTypeLocationType));
            return crit.List<Location>();
        }
        /// <summary>
        /// Keeps locations whose Warehouse Id equals the argument. An unknown warehouse id returns
        /// an empty list.
        /// </summary>
        public IList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Location> GetByWarehouseID(int warehouseWarehouse)
        {
            ICriteria crit = this.Session.GetISession().CreateCriteria(typeof(Location));
            ICriteria assocCrit = crit.CreateCriteria("Warehouse");
            assocCrit.Add(Restrictions.Eq("Id", warehouseWarehouse));
            return crit.List<Location>();
        }
    
    }
}
