/*
 * Provides NHibernate query helpers for order-related entities, one manager class per entity over
 * ManagerBase. Each query builds a criteria on the entity type, joins a named association as a
 * sub-criteria, limits that association's Id to the given value, and returns every matching root
 * entity as a list. The association names are strings that must match the mapped property names,
 * such as Order, Item, Entity and SalesOrderType. OrderManager also projects the largest LineNum
 * over one order's details. Every query reads through the Session that ManagerBase exposes.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using NHibernate.Criterion;
using NHibernate;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects
{
  using Order = TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.Order;

  /// <summary>
  /// OrderAddress manger class
  /// </summary>
  public class OrderAddressManager : ManagerBase<OrderAddress, Int32>
  {
    /// <summary>
    /// Leaves the session to ManagerBase's parameterless constructor.
    /// </summary>
    public OrderAddressManager() {}

    /// <summary>
    /// Passes the given session to ManagerBase, so queries run in that session.
    /// </summary>
    public OrderAddressManager(INHibernateSession session) : base(session) {}

    ///<summary>
    /// Get OrderAddress by Order
    ///</summary>
    ///<param name="order">Order ID</param>
    ///<returns></returns>
    public IList<OrderAddress> GetByOrderID(Int32 order)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderAddress));
      // A sub-criteria on a path is an inner join in NHibernate, so addresses with no Order are
      // never returned.
      ICriteria orderCriteria = criteria.CreateCriteria("Order");
      // Restricts the joined Order's Id, not a column of OrderAddress itself.
      orderCriteria.Add(Expression.Eq("Id", order));
      // Listing the root criteria returns OrderAddress rows. When nothing matches, the list is
      // empty rather than null.
      return criteria.List<OrderAddress>();
    }
  }

  /// <summary>
  /// Its key type is Int64, while the order ID it filters by is Int32.
  /// </summary>
  public class OrderContactManager : ManagerBase<OrderContact, Int64>
  {
    public OrderContactManager() {}

    public OrderContactManager(INHibernateSession session) : base(session) {}

    /// <summary>
    /// Get all OrderContact by OrderOrder
    /// </summary>
    /// <param name="orderOrder">Order</param>
    /// <returns>IList of OrderContact</returns>
    public IList<OrderContact> GetByOrderID(Int32 orderOrder)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderContact));
      ICriteria orderCriteria = criteria.CreateCriteria("Order");
      orderCriteria.Add(Expression.Eq("Id", orderOrder));
      return criteria.List<OrderContact>();
    }
  }

  public class OrderDetailManager : ManagerBase<OrderDetail, Int32>
  {
    public OrderDetailManager() {}

    public OrderDetailManager(INHibernateSession session) : base(session) {}

    /// <summary>
    /// get orderDetail by itemId
    /// </summary>
    /// <param name="item">item id</param>
    /// <returns>OrderDetails</returns>
    public IList<OrderDetail> GetByItemID(Int32 item)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderDetail));
      // Joins through OrderDetail's Item property. Details with no item are excluded by the inner
      // join.
      ICriteria itemCriteria = criteria.CreateCriteria("Item");
      itemCriteria.Add(Expression.Eq("Id", item));
      return criteria.List<OrderDetail>();
    }

     /// <summary>
    /// get orderDetail by orderId
    /// </summary>
    /// <param name="order">orderId</param>
    /// <returns>OrderDetails</returns>
    public IList<OrderDetail> GetByOrderID(Int32 order)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderDetail));
      ICriteria orderCriteria = criteria.CreateCriteria("Order");
      orderCriteria.Add(Expression.Eq("Id", order));
      return criteria.List<OrderDetail>();
    }
  }

  public class OrderManager : ManagerBase<Order, Int32>
  {
    /// <summary>
    /// 根据OrderID获取最大行号
    /// </summary>
    /// <param name="orderID"></param>
    /// <returns></returns>
    public int GetMaxLineNumberById(int orderID)
    {
      // The root is OrderDetail, not Order, because the maximum is taken over the detail lines.
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderDetail));
      ICriteria temp = criteria.CreateCriteria("Order");
      temp.Add(Expression.Eq("Id", orderID));
      // Max ignores lines whose LineNum has no value.
      criteria.SetProjection(Projections.Max("LineNum"));
      // UniqueResult yields null when the order has no lines or none has a LineNum, and
      // Convert.ToInt32(null) returns 0. For example, lines numbered 1, 2 and 5 give 5, while an
      // order with no lines gives 0.
      return Convert.ToInt32(criteria.UniqueResult());
    }

    public OrderManager() {}

    public OrderManager(INHibernateSession session) : base(session) {}

    /// <summary>
    /// Gets all Order by CarrierID
    /// </summary>
    /// <param name="carrierEntity"></param>
    /// <returns>IList of Order</returns>
    public IList<Order> GetByCarrierID(Int32 carrierEntity)
    {
      // The path CarrierEntity must match the Order property name. The other finders below follow
      // the same pattern with their own paths.
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Order));
      ICriteria carrierCriteria = criteria.CreateCriteria("CarrierEntity");
      carrierCriteria.Add(Expression.Eq("Id", carrierEntity));
      return criteria.List<Order>();
    }

    /// <summary>
    /// 获取订单
    /// </summary>
    /// <param name="entity"></param>
    /// <returns>IList <Order></returns>
    public IList<Order> GetByEntityID(Int32 entity)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Order));
      ICriteria entityCriteria = criteria.CreateCriteria("Entity");
      entityCriteria.Add(Expression.Eq("Id", entity));
      return criteria.List<Order>();
    }

    /// <summary>
    /// Gets Order By SellerEntityId
    /// </summary>
    /// <param name="sellerEntity"></param>
    /// <returns></returns>
    public IList<Order> GetBySellerID(Int32 sellerEntity)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Order));
      ICriteria sellerCriteria = criteria.CreateCriteria("SellerEntity");
      sellerCriteria.Add(Expression.Eq("Id", sellerEntity));
      return criteria.List<Order>();
    }

    /// <summary>
    /// Gets Order By ShipToEntityId
    /// </summary>
    /// <param name="shipToEntity"></param>
    /// <returns>IList of Order</returns>
    public IList<Order> GetByShipToID(Int32 shipToEntity)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Order));
      ICriteria shipToCriteria = criteria.CreateCriteria("ShipToEntity");
      shipToCriteria.Add(Expression.Eq("Id", shipToEntity));
      return criteria.List<Order>();
    }

    /// <summary>
    /// Gets Order By PurchaseOrderTypeId
    /// </summary>
    /// <param name="purchaseOrderType"></param>
    /// <returns>IList of Order</returns>
    public IList<Order> GetByPurchaseOrderTypeID(Int32 purchaseOrderType)
    {
      // PurchaseOrderType and SalesOrderType are separate paths, so one OrderType ID can match
      // different orders in each finder.
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Order));
      ICriteria purchaseOrderTypeCriteria = criteria.CreateCriteria("PurchaseOrderType");
      purchaseOrderTypeCriteria.Add(Expression.Eq("Id", purchaseOrderType));
      return criteria.List<Order>();
    }

    /// <summary>
    /// Gets Order By SalesOrderTypeId
    /// </summary>
    /// <param name="salesOrderType"></param>
    /// <returns>IList of Order</returns>
    public IList<Order> GetBySalesOrderTypeID(Int32 salesOrderType)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(Order));
      ICriteria salesOrderTypeCriteria = criteria.CreateCriteria("SalesOrderType");
      salesOrderTypeCriteria.Add(Expression.Eq("Id", salesOrderType));
      return criteria.List<Order>();
    }
  }

  public class OrderPaymentScheduleManager : ManagerBase<OrderPaymentSchedule, Int32>
  {
    public OrderPaymentScheduleManager() {}

    public OrderPaymentScheduleManager(INHibernateSession session) : base(session) {}

    /// <summary>
    /// Gets OrderPaymentSchedule by OrderOrder id
    /// </summary>
    /// <param name="orderOrder"></param>
    /// <returns>IList of OrderPaymentSchedule</returns>
    public IList<OrderPaymentSchedule> GetByOrderID(Int32 orderOrder)
    {
      ICriteria criteria = Session.GetISession().CreateCriteria(typeof(OrderPaymentSchedule));
      // The path "Order" matches OrderPaymentSchedule's Order property name rather than its
      // backing field name, _orderOrder.
      ICriteria orderCriteria = criteria.CreateCriteria("Order");
      orderCriteria.Add(Expression.Eq("Id", orderOrder));
      return criteria.List<OrderPaymentSchedule>();
    }
  }
}
