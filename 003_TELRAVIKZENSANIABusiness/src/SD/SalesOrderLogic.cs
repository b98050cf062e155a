/*
 * Static sales order operations sit between callers working with OrderDTO and OrderDetailDTO
 * objects and the OrderManager and OrderDetailManager persistence classes, converting in each
 * direction through OrderFactory and OrderDetailFactory. Saving a header first stamps accounting
 * period data taken from the seller and post date onto it. It then optionally generates an order
 * code, persists the order and, for new orders, creates address records. Line edits convert the
 * ordered quantity to a base quantity before saving, and SaveOrderTotalAmount recomputes header
 * totals from the stored lines, so it belongs after line changes. Cancel and uncancel change
 * orders one at a time through UpdateSalesOrderStatus, which commits each change, and
 * PrepareSDData gathers partner, customer and work group defaults for a new order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.FI.BA;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.Factory.SD;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.Business.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.Workflow;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.PU;

namespace TELRAVIK.ZENSANIA.Business.SD
{
    /// <summary>
    /// Holds no fields; each method creates its own manager instances.
    /// </summary>
    public class SalesOrderLogic
    {
        /// <summary>
        /// Get Sales Order By Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static OrderDTO GetSalesOrderById(int Id)
        {
            OrderManager manager = new OrderManager();


            // MaxLineNo is not filled by the factory conversion, so it is set afterwards from a
            // separate query on the same manager.
            OrderDTO salesOrder = OrderFactory.ConvertDomainToDTO(manager.LoadById(Id));

            int maxNumber = manager.GetMaxLineNumberById(Id);

            salesOrder.MaxLineNo = maxNumber;


            return salesOrder;
        }
         
        /// <summary>
        /// Get Sales Order List
        /// </summary>
        /// <param name="pagingOptions">pagingOptions</param>
        /// <param name="filters">filters</param>
        /// <returns></returns>
        public static ZENSANIAList<OrderDTO> GetSalesOrderSummary(PagingOptions pagingOptions, List<Filter> filters)
        {
            OrderManager manager = new OrderManager();

            ZENSANIAList<OrderDTO> result = new ZENSANIAList<OrderDTO>();

            ZENSANIAList<DataAccess.SD.BusinessObjects.Order> source = manager.GetByCriteria(
                pagingOptions, filters);

            // Each domain row of the returned page is converted and appended; TotalRecordCount is
            // copied from the source so paging reflects all matches, not only the rows on this
            // page.
            source.Items.Select(p => OrderFactory.ConvertDomainToDTO(p)).Each(
                p => result.Items.Add(p));

            result.TotalRecordCount = source.TotalRecordCount;
            return result;
        }


        public static ZENSANIAList<SalesOrderSummaryDTO> GetSalesOrderSimpleSummary(
            PagingOptions pagingOptions, List<Filter> filters)
        {
            OrderManager manager = new OrderManager();

            // Unlike GetSalesOrderSummary, a projection is passed to the manager's Search, mapping
            // only the listed fields into a flat summary, with names read from the related buyer
            // entity, work group, sales rep, created user and order type.
            ZENSANIAList<SalesOrderSummaryDTO> list = manager.Search<SalesOrderSummaryDTO>(
                filters, pagingOptions,
                p => new SalesOrderSummaryDTO
                {
                     Id = p.Id,
                     EntityID = p.Entity.Id,
                     OrderCode = p.OrderCode,
                     BuyerID = p.BuyerID,
                     BuyerName = p.BuyerEntity.EntityName,
                     SalesWorkGroupName = p.SalesWorkGroup.WorkGroupName,
                     SalesRepID = p.SalesRepID,
                     SalesRepName = p.SalesRep.ContactName,
                     RequestDate = p.RequestDate,
                     CurrencyCode = p.CurrencyCode,
                     DocumentDate = p.DocumentDate,
                     TotalAmount = p.TotalAmount,
                     Status = p.Status,
                     CreatedUserID = p.CreatedUser.Id,
                     CreatedUserName = p.CreatedUser.UserName,
                     CreatedDate = p.CreatedDate,
                     SellerID = p.SellerEntity.Id,
                     SalesOrderTypeID = p.SalesOrderType.Id,
                     SalesOrderTypeName = p.SalesOrderType.OrderTypeName
                });
            return list;
        }

        /// <summary>
        /// Save Or Update SalesOrder
        /// </summary>
        /// <param name="dto">dto</param>
        public static OrderDTO SaveOrUpdateSalesOrder(OrderDTO dto)
        {
            // A null input returns null before any manager or lookup is used.
            if (dto == null)
            {
                return null;
            }
            OrderManager manager = new OrderManager();
            DataAccess.SD.BusinessObjects.Order entity = new DataAccess.SD.BusinessObjects.Order();

            ////添加会计信息，开始
            DateTime dt = DateTime.Parse(dto.PostDate.ToString());
            

            // The post date is turned into a DateTime through its string form, then used with the
            // seller to fetch set of books, period and year; these are written onto the dto before
            // conversion so both the saved entity and the returned dto carry them.
            AccountingPeriodDTO acc = LegalEntityLogic.GetAccountingInfo(dto.SellerID, dt);
            dto.SOBID = acc.SOBID;
            dto.AccPeriod = acc.AccPeriod;
            dto.AccYear = acc.AccYear;
            ////添加会计信息，结束

            entity = OrderFactory.ConvertDTOToDomain(dto);

            #region 生成销售订单Code
            //保存新增的订单生成订单号
            if (dto.Id == 0 && dto.isAuto.Equals("Y"))
            {

               // Only new orders (Id 0) whose isAuto is "Y" get a generated code, built with the
               // buyer ID as the single named parameter plus the seller and current UI culture
               // name; otherwise the OrderCode converted from the dto is kept.
               List<FlexCodeParamDTO> param = new List<FlexCodeParamDTO>();
               FlexCodeParamDTO dtoFlex = new FlexCodeParamDTO();
               dtoFlex.Name = "BuyerID";
               dtoFlex.Value = dto.BuyerID.ToString();
               param.Add(dtoFlex);
               // The generated code goes onto the entity only, so the returned dto still holds the
               // OrderCode the caller passed in.
               entity.OrderCode = UtilityLogic.GenerateFlexCode("SD_Order", "OrderCode", dto.SellerID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, param);
            }
            #endregion

            // The steps below read entity.Id after this call.
            manager.SaveOrUpdate(entity);

            // dto.Id still holds the caller's value here, so this test picks out new orders;
            // ship-from, ship-to and bill-to address records are created from the dto IDs only
            // then, keyed by the entity's Id, through the purchasing order logic.
            if (dto.Id == 0)
            {
                PUOrderLogic.GenerateOrderAddress(entity.Id, dto.ShipFromID, dto.ShipToID, dto.BillToID);
            }
            
            // Copying the key back lets the caller see the Id of a newly saved order.
            dto.Id = entity.Id;

            return dto;
        }

        /// <summary>
        /// Update SalesOrder
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="status">status</param>
        public static void UpdateSalesOrderStatus(int id, StatusValues status)
        {
            // An id of 0 is ignored. Otherwise the order is loaded, its status set to the enum's
            // integer value, updated and committed at once, so each call is its own commit.
            if (id != 0)
            {
                OrderManager orderMgr = new OrderManager();
                DataAccess.SD.BusinessObjects.Order orderDomain = orderMgr.LoadById(id);
                orderDomain.Status = (int)status;
                orderMgr.Update(orderDomain);
                orderMgr.CommitChanges();
            }
        }

        /// <summary>
        /// Delete SalesOrder
        /// </summary>
        /// <param name="ids">ids</param>
        public static void DeleteSalesOrder(List<int> ids)
        {
            // Null or empty lists return early; otherwise all ids go to the manager in one Delete
            // call.
            if (ids == null || ids.Count == 0)
            {
                return;
            }
            OrderManager manager = new OrderManager();

            manager.Delete(ids);
        }

        /// <summary>
        /// Cancel SalesOrder
        /// </summary>
        /// <param name="ids">ids</param>
        public static void CancelSalesOrder(List<int> ids)
        {
            // Each id goes through a separate UpdateSalesOrderStatus call, so an id of 0 is
            // skipped and every status change commits on its own; orders cancelled earlier in the
            // loop stay cancelled if a later one fails.
            if (ids.Count > 0)
            {
                foreach(int id in ids){
                    UpdateSalesOrderStatus(id, StatusValues.Cancelled);
                }
            }
        }

        /// <summary>
        /// UnCancel SalesOrder
        /// </summary>
        /// <param name="ids">ids</param>
        public static void UnCancelSalesOrder(List<int> ids)
        {
            if (ids.Count > 0)
            {
                foreach (int id in ids)
                {
                    // Uncancelling always sets Preliminary, whatever the status was before
                    // cancellation.
                    UpdateSalesOrderStatus(id, StatusValues.Preliminary);
                }
            }
        }

        /// <summary>
        /// 添加销售订单项
        /// </summary>
        /// <param name="dtos"></param>
        public static void AddSalesOrderDetailList(List<OrderDetailDTO> dtos)
        {
            OrderDetailManager manager = new OrderDetailManager();
            foreach (OrderDetailDTO dto in dtos)
            {
                // The base quantity is recomputed from the item, unit code and ordered quantity
                // before conversion, and Factor is forced to 1 for added lines only. Each line is
                // saved separately and header totals are not refreshed here.
                dto.BaseOrderQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.OrderQty);
                dto.Factor = 1;
                OrderDetail entity = OrderDetailFactory.ConvertDTOToDomain(dto);
                manager.Save(entity);

            }
        }

        /// <summary>
        /// 修改销售订单项
        /// </summary>
        /// <param name="dtos"></param>
        public static void UpdateSalesOrderDetailList(List<OrderDetailDTO> dtos)
        {
            OrderDetailManager manager = new OrderDetailManager();
            foreach (OrderDetailDTO dto in dtos)
            {
                // Same base quantity conversion as on add, but the dto's own Factor is kept.
                dto.BaseOrderQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.OrderQty);
                OrderDetail entity = OrderDetailFactory.ConvertDTOToDomain(dto);
                manager.Update(entity);
            }
        }

        /// <summary>
        /// 删除销售订单项
        /// </summary>
        /// <param name="dtos"></param>
        public static void DeleteSalesOrderDetailList(List<OrderDetailDTO> dtos)
        {
            OrderDetailManager manager = new OrderDetailManager();
            foreach (OrderDetailDTO dto in dtos)
            {
                // Lines are deleted one at a time by Id; no other dto field is used.
                manager.Delete(dto.Id);
            }
        }

        /// <summary>
        /// 根据订单ID获得销售订单项.
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static List<OrderDetailDTO> GetSalesOrderDetailsById(int orderId)
        {
            // An order id of 0 yields null rather than an empty list, so callers must check for
            // null.
            if (orderId == 0)
            {
                return null;
            }
            List<OrderDetailDTO> list = new List<OrderDetailDTO>();

            List<OrderDetail> source = new List<OrderDetail>();

            OrderDetailManager manager = new OrderDetailManager();

            source = manager.GetByOrderID(orderId).ToList<OrderDetail>();

            list = source.Select(p => OrderDetailFactory.ConvertDomainToDTO(p)).ToList();

            return list;
        }


        /// <summary>
        /// 根据订单ID获得销售订单项.
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ZENSANIAList<OrderDetailDTO> GetSalesOrderDetailSummaryById(PagingOptions pagingOptions, List<Filter> filters, int orderId)
        {
            if (orderId == 0)
            {
                return null;
            }

            OrderDetailManager manager = new OrderDetailManager();

            ZENSANIAList<OrderDetailDTO> result = new ZENSANIAList<OrderDetailDTO>();
            // The caller's filter list is changed in place: an Order.Id equality filter is
            // appended, so the list must not be null, and a reused list gains one such filter per
            // call.
            filters.Add(Filter.Equal("Order.Id", orderId));
            ZENSANIAList<OrderDetail> source = manager.GetByCriteria(
                pagingOptions, filters);

            source.Items.Select(p => OrderDetailFactory.ConvertDomainToDTO(p)).Each(
                p => result.Items.Add(p));

            result.TotalRecordCount = source.TotalRecordCount;

            return result;
        }


        #region 订单汇总字段计算
        /// <summary>
        /// 保存订单汇总字段
        /// </summary>
        /// <param name="orderId"></param>
        public static void SaveOrderTotalAmount(int orderId)
        {
            ZENSANIAList<OrderSumAmountDTO> list = new ZENSANIAList<OrderSumAmountDTO>();
            OrderManager manager = new OrderManager();
            StringBuilder selectSql = new StringBuilder();
            // The query sums Amount, LocalAmount and TaxAmount over one order's lines, grouped by
            // order id, so it returns at most one row; the column names map its three aliases onto
            // OrderSumAmountDTO properties.
            selectSql.Append("select sum(Amount) as TotalAmount, sum(LocalAmount) as LocalTotalAmount, sum(TaxAmount) as TotalTaxAmount ");

            StringBuilder formSql = new StringBuilder("from sd_orderdetail a where");
            formSql.Append(" a.orderid = " + orderId);
            formSql.Append(" group by a.orderid");
            PagingOptions optins = PagingOptions.Default;
            optins.PageSize = 0;
            string[] columns = { "TotalAmount", "LocalTotalAmount", "TotalTaxAmount" };
            list = manager.GetByNativeSql<OrderSumAmountDTO>(
                selectSql.ToString(), formSql.ToString(),
                "order by a.orderid", optins, columns);

            OrderSumAmountDTO dto = new OrderSumAmountDTO();
            // With no lines the query returns no row and the fresh OrderSumAmountDTO's values are
            // used, so an order whose lines were all deleted gets totals from that new object
            // instead of keeping its old ones.
            if (list.Items.Count > 0)
            {
                dto = list.Items[0];
            }

            // A second manager loads and updates the order; unlike UpdateSalesOrderStatus, no
            // CommitChanges call follows here.
            OrderManager orderMgr = new OrderManager();
            DataAccess.SD.BusinessObjects.Order orderDomain = orderMgr.LoadById(orderId);
            orderDomain.TotalAmount = dto.TotalAmount;
            orderDomain.LocalTotalAmount = dto.LocalTotalAmount;
            orderDomain.TotalTaxAmount = dto.TotalTaxAmount;
            orderMgr.Update(orderDomain);
        }
        #endregion

        #region 在创建销售订单时初始化读取客户端组织， 业务伙伴信息，并显示默认的业务组、业务伙伴信息，初始化工作
        /// <summary>
        /// 在创建销售订单时初始化读取客户端组织， 业务伙伴信息，并显示默认的业务组、业务伙伴信息，初始化工作
        /// </summary>
        /// <param name="buyerID"></param>
        /// <param name="sellerID"></param>
        /// <returns></returns>
        public static OrderPartnerListDTO PrepareSDData(int buyerID, int sellerID)
        {
            // This instance is replaced by the result of GetOrderPartner; the customer BP,
            // customer org entity and work groups are then attached to that result.
            OrderPartnerListDTO dto = new OrderPartnerListDTO(); //定义 返回对象 实例
            //根据当前的卖方，客户端组织  获取 OrderPartner对象
            dto = BPLogic.GetOrderPartner(buyerID,sellerID);
            //根据当前的卖方，客户端组织  获取 CustomerBP对象
            CustomerBPDTO customerBp = new CustomerBPDTO();
            // The argument order differs from the previous call: seller comes first here and buyer
            // first in GetOrderPartner.
            customerBp = BPLogic.GetCustomerBP(sellerID,buyerID,10);
            dto.CustomerBP = customerBp;
            //根据当前的客户端组织， 获取 OrgEntityDTO 对象
            OrgEntityDTO org = new OrgEntityDTO();
            // Customer is filled from the seller ID's org entity, not the buyer's.
            org = EntityLogic.GetOrgEntityById(sellerID);
            dto.Customer = org;
            //根据当前的卖方，客户端组织获取经验伙伴信息
            List<WorkGroupDTO> objWorkGroup = new List<WorkGroupDTO>();
            // If the seller has no work group for the seller contact role, WorkGroupException is
            // thrown and no partner data is returned.
            objWorkGroup = WorkGroupLogic.GetWorkGroupList(sellerID, ContactRoleTypeEnum.SellerContactRole);
            //判断经验伙伴是否为NULL，A3-Us1056:销售订单增强
            if (objWorkGroup.Count > 0)
            {
                dto.WorkGroup = objWorkGroup;
            }
            else
            {
                throw new WorkGroupException();
            }
            return dto;
        }
        #endregion 
    }
}
