/*
 * Runs the purchasing workflow from purchase requisitions to purchase orders as a set of static
 * methods, each of which creates its own manager objects instead of sharing fields. Requisitions
 * and their lines are listed, saved and deleted through PRManager and PRDetailManager. When a
 * requisition's status first becomes ArgeeToPurchase, GenPurchasePlanByDomain turns each of its
 * lines into a saved purchase plan. Plans can then be edited, checked, completed or converted into
 * orders. Conversion goes through GetSameSellerOrder, which builds and saves one order per seller
 * with GenOrder, and GenOrderDetail, which adds each line, accumulates the order totals and marks
 * the plan Complete with a link to its order line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.Exception;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.Business.Factory.PU;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.FI.BA;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using static TELRAVIK.Framework.Common.ZENSANIAConst;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;
using EntityFactory = TELRAVIK.ZENSANIA.Business.Factory.BA.OS.EntityFactory;

namespace TELRAVIK.ZENSANIA.Business.PU
{
    /// <summary>
    /// Holds no fields; every member is static.
    /// </summary>
    public class PurchaseLogic
    {
        /// <summary>
        /// 获取申购单的列表
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static ZENSANIAList<PRDTO> GetPRequisition(PagingOptions pagingOption, List<Filter> list)
        {
            PRManager p = new PRManager();
            ZENSANIAList<PRDTO> ps = new ZENSANIAList<PRDTO>();
            // The manager returns one page of requisitions matching the filters. TotalRecordCount
            // is copied below so callers can page over the whole result, not just the items on
            // this page.
            var list1 = p.GetByCriteria(pagingOption, list);
            list1.Items.Select(pr => PRFactory.ConvertDomainToDTO(pr)).Each<PRDTO>(d => { ps.Items.Add(d); });
            ps.TotalRecordCount = list1.TotalRecordCount;
            return ps;
        }

        /// <summary>
        /// 删除申购单
        /// </summary>
        /// <param name="ids"></param>
        public static void RemovePR(List<int> ids)
        {
            PRManager p = new PRManager();
            p.Delete(ids);
        }
        
        /// <summary>
        /// 获取申购单通过ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PRDTO GetPRById(int id)
        {
            PRManager p = new PRManager();
            var dto = p.GetById(id);
            return PRFactory.ConvertDomainToDTO(dto);
        }

        public static ZENSANIAList<PRTypeDTO> GetPRTypes()
        {
            PRTypeManager p = new PRTypeManager();
            ZENSANIAList<PRTypeDTO> ps = new ZENSANIAList<PRTypeDTO>();
            var list1 = p.GetAll();
            // Every PR type is returned with no filter or paging, and TotalRecordCount is left
            // unset on the result.
            list1.Select(t => PRTypeFactory.ConvertDomainToDTO(t)).Each<PRTypeDTO>(d => { ps.Items.Add(d); });
            return ps;

        }

        /// <summary>
        /// 获取申购订单明细
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="PRID"></param>
        /// <param name="withSummary"></param>
        /// <returns></returns>
        public static ZENSANIAList<PRDetailDTO> GetPRDetailSummary(PagingOptions pagingOption, int PRID, bool withSummary)
        {
            PRDetailManager p = new PRDetailManager();
            // withSummary chooses between two queries. The native SQL query adds item code, item
            // name, seller name and aggregated plan and order quantities. The criteria query
            // returns only what PRDetailFactory maps from the domain lines.
            if (withSummary == true)
            {
                // PlanQty sums RequestQty over all purchase plans made from the line, so a line
                // with plans of 4 and 6 shows 10. The second subquery sums OrderQty over the order
                // details those plans point to.
                string nativeSelect = @"select a.PRDetailID, a.PRID, a.StdItemID, a.ItemID, a.SellerID, a.LineNum, a.CurrencyCode, 
                                a.ExchangeRate, a.Price, a.LocalPrice, a.UMCode, a.RequestQty, a.BaseRequestQty, a.RequestDate, 
                                a.IsUrgent, a.Comments, a.LineStatus, a.CreatedDate, a.UpdatedDate, a.CreatedUserID, 
                                a.UpdatedUserID, a.Version,
                                b.ItemCode,c.ItemName,d.EntityName SellerName,
                                (SELECT SUM(RequestQty) PlanQty FROM PU_PurchasePlan WHERE PRDetailID=a.PRDetailID) PlanQty,
                                (SELECT SUM(OrderQty) OrderQty FROM SD_OrderDetail 
	                                WHERE OrderDetailID IN (SELECT OrderDetailID FROM PU_PurchasePlan WHERE PRDetailID=a.PRDetailID) )QrderQty";
                // The left joins keep lines whose item, standard item or seller row is missing;
                // the joined columns for those lines come back null.
                string nativeJoin = @" from PU_PRDetail a LEFT JOIN BA_Item b ON a.ItemID=b.ItemID
                                LEFT JOIN BA_StdItem c ON a.StdItemID=c.StdItemID
                                LEFT JOIN BA_Entity d ON a.SellerID=d.EntityID where a.PRID=" + PRID.ToString();
                string nativeOrder = "order by a.PRDetailID";
                // Names the DTO properties for the selected columns in the same order, with
                // PRDetailID listed as Id.
                string[] strarray = { "Id", "PRID", "StdItemID", "ItemID", "SellerID", "LineNum", "CurrencyCode", 
                                        "ExchangeRate", "Price", "LocalPrice", "UMCode", "RequestQty", "BaseRequestQty", "RequestDate", 
                                        "IsUrgent", "Comments", "LineStatus", "CreatedDate", "UpdatedDate", "CreatedUserID", 
                                        "UpdatedUserID", "Version","ItemCode",
                                        "ItemName","SellerName","PlanQty","OrderQty"
                                    };
                var list = p.GetByNativeSql<PRDetailDTO>(nativeSelect, nativeJoin, nativeOrder, pagingOption, strarray);
                return list;
            }
            else
            {
                ZENSANIAList<PRDetailDTO> ps = new ZENSANIAList<PRDetailDTO>();
                List<Filter> li = new List<Filter>();
                // Filters lines through the Id of their PR association, which is the criteria
                // counterpart of the SQL condition on a.PRID.
                li.Add(Filter.Equal("PR.Id", PRID));
                var list1 = p.GetByCriteria(pagingOption, li).Items;
                list1.Select(t => PRDetailFactory.ConvertDomainToDTO(t)).Each<PRDetailDTO>(d => { ps.Items.Add(d); });
                return ps;
            }

        }
        /// <summary>
        /// Returns the items whose purchase data carries a purchasing group code assigned to the
        /// given PR type, using the subquery over BA_ItemPurchaseData and PU_PRTypeAssign.
        /// </summary>
        public static ZENSANIAList<ItemDTO> GetItemInfoByPRType(int prTypeID)
        {
            PRDetailManager p = new PRDetailManager();
            PagingOptions pagingOption = new PagingOptions();
            pagingOption.PageSize = 0;
            string nativeSelect = @"SELECT a.ItemID, a.ItemCode, a.ItemBarCode, a.BGID, a.StdItemID, a.ItemType ";
            string nativeJoin = @"FROM BA_Item a WHERE a.ItemID IN 
                            (SELECT b.ItemID FROM BA_ItemPurchaseData b 
                            LEFT JOIN PU_PRTypeAssign c ON b.PUGroupCode=c.PUGroupCode
                            where c.PRTypeID=" + prTypeID.ToString() + ")";
            string nativeOrder = "order by a.ItemID";
            // ItemID is listed as Id, and the remaining columns are named in select order.
            string[] strarray = { "Id", "ItemCode", "ItemBarCode", "BGID", "StdItemID", "ItemType" };

            var list = p.GetByNativeSql<ItemDTO>(nativeSelect, nativeJoin, nativeOrder, pagingOption, strarray);
            return list;
        }
        /// <summary>
        /// Applies a client change set in three passes: deleted rows first, then updated rows, then
        /// created rows.
        /// </summary>
        private static void SavePRDetail(ZENSANIARecords<PRDetailDTO> details)
        {
            PRDetailManager p = new PRDetailManager();
            if (details.Deleted.Count > 0)
            {
                // Deleted DTOs are converted only to read their Ids, which then go into a single
                // bulk delete.
                List<PRDetail> pre = details.Deleted.Select(d => PRDetailFactory.ConvertDTOToDomain(d)).ToList();
                p.Delete(pre.Select(t => t.Id));
            }

            if (details.Updated.Count > 0)
            {
                foreach (var dto in details.Updated)
                {
                    // Each updated line is loaded from the store and overwritten field by field,
                    // so properties not copied below, such as the owning PR, keep their stored
                    // values.
                    PRDetail prd = p.GetById(dto.Id);

                    // The standard item and item are re-fetched by id so the line refers to loaded
                    // objects rather than to bare ids from the DTO.
                    prd.StdItem = new StdItemManager().GetById(dto.StdItemID);
                    prd.Item = new ItemManager().GetById(dto.ItemID);
                    // A null SellerID clears the seller; any other value loads that entity.
                    if (dto.SellerID != null)
                    {
                        EntityManager em = new EntityManager();
                        prd.SellerEntity = prd.SellerEntity = em.GetById(dto.SellerID.Value);

                    }
                    else
                    {
                        prd.SellerEntity = null;
                    }
                    prd.LineNum = dto.LineNum;
                    prd.CurrencyCode = dto.CurrencyCode;
                    prd.ExchangeRate = dto.ExchangeRate;
                    prd.Price = dto.Price;
                    // LocalPrice is derived here rather than taken from the DTO: a price of 12.5
                    // at a rate of 6.8 stores 85.
                    prd.LocalPrice = dto.Price * dto.ExchangeRate;
                    prd.UMCode = dto.UMCode;
                    prd.RequestQty = dto.RequestQty;
                    prd.RequestDate = dto.RequestDate;
                    prd.IsUrgent = dto.IsUrgent;
                    prd.Comments = dto.Comments;
                    prd.LineStatus = dto.LineStatus;
                    prd.BaseRequestQty = 0;
                    p.SaveOrUpdate(prd);

                }
            }
            if (details.Created.Count > 0)
            {
                foreach (var dto in details.Created)
                {
                    PRDetail prd = PRDetailFactory.ConvertDTOToDomain(dto);
                    // Created lines get their base-unit quantity from StdItemLogic.GetBaseQty,
                    // using the line's unit and quantity. This reads prd.StdItem, so the converted
                    // line must carry a standard item.
                    prd.BaseRequestQty = StdItemLogic.GetBaseQty(prd.StdItem.Id, prd.UMCode,prd.RequestQty);
                    prd.LocalPrice = prd.Price * prd.ExchangeRate;
                    p.SaveOrUpdate(prd);
                }
            }
        }
        /// <summary>
        /// Saves the requisition header, then its lines, and returns the header's Id after the
        /// save.
        /// </summary>
        public static int SavePR(PRDTO master, ZENSANIARecords<PRDetailDTO> details)
        {
            PRManager p = new PRManager();
            try
            {
                PR pr = PRFactory.ConvertDTOToDomain(master);
                // A code is generated only for a new requisition (Id 0) whose isAuto is "Y". The
                // flex code is keyed to PU_PR.PRCode, the requisition's EntityID and the current
                // UI culture name. Equals is called on isAuto, so isAuto must not be null here.
                if (master.Id == 0 && master.isAuto.Equals("Y"))
                    pr.PRCode = UtilityLogic.GenerateFlexCode("PU_PR", "PRCode", master.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, "");
                p.SaveOrUpdate(pr);
                // details may be null when only the header changes; the header is saved first in
                // either case.
                if (details != null)
                {
                    SavePRDetail(details);
                }
                return pr.Id;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Reads the old status before overwriting it, so that plans are generated only on the
        /// transition into ArgeeToPurchase. Setting that status again on a requisition that already
        /// has it creates no second set of plans.
        /// </summary>
        public static void UpdatePRStatus(int documentId, StatusValues statusValues)
        {
            PRManager p = new PRManager();
            var pr = p.LoadById(documentId);
            int oldStatus = pr.Status; 
            pr.Status = (int)statusValues;
            p.Update(pr);
            if (statusValues == StatusValues.ArgeeToPurchase 
                && oldStatus!= (int)StatusValues.ArgeeToPurchase)
                GenPurchasePlanByDomain(pr);
        }

        /// <summary>
        /// Generates plans without the status check in UpdatePRStatus, so each call adds a new plan
        /// for every line.
        /// </summary>
        public static void GenPurchasePlan(int prid)
        {
            GenPurchasePlanByDomain(new PRManager().GetById(prid));
        }

        /// <summary>
        /// Remove the purcahse plan by ids.
        /// </summary>
        /// <param name="ids"></param>
        public static void RemovePurchasePlan(List<int> ids)
        {
            PurchasePlanManager p = new PurchasePlanManager();
            p.Delete(ids);
        }       

        /// <summary>
        /// generate PurchasePlan by domain object
        /// </summary>
        /// <param name="pr"></param>
        public static void GenPurchasePlanByDomain(PR pr)
        {
            // Saves one new plan per requisition line, copying item, seller, unit, date,
            // quantities and prices from the line. Order and receive quantities start at 0, and
            // the suggested price equals the line's price.
            PurchasePlanManager manager = new PurchasePlanManager();
            List<PurchasePlan> plans = new List<PurchasePlan>();
            foreach (PRDetail prd in pr.PRDetails)
            {
                PurchasePlan plan = new PurchasePlan();
                plan.Id = 0;
                plan.PR = pr;
                plan.PRDetail = prd;
                plan.StdItem = prd.StdItem;
                plan.Item = prd.Item;                
                plan.SellerEntity = prd.SellerEntity;
                plan.UMCode = prd.UMCode;
                plan.RequestDate = prd.RequestDate;
                plan.BaseRequestQty = prd.BaseRequestQty;
                plan.RequestQty = prd.RequestQty;
                plan.OrderQty = 0M;
                plan.ReceiveQty = 0M;
                plan.CurrencyCode = prd.CurrencyCode;
                plan.ExchangeRate = prd.ExchangeRate;
                plan.Price = prd.Price;
                plan.LocalPrice = prd.LocalPrice;
                plan.SuggestedPrice = prd.Price;
                // The plan's Entity and BuyerEntity are read through prd.PR, whereas the work
                // group and agent lookups below key on pr.Entity and its BGEntity.
                plan.Entity = prd.PR.PurchaseEntity;
                plan.BuyerEntity = prd.PR.BuyerEntity;
                // Every line needs Item and StdItem, and pr needs Entity and BGEntity, because
                // their Ids are read here.
                int workgroupID = GetDefWorkGroupID(prd.Item.Id, prd.StdItem.Id, pr.Entity.Id, pr.Entity.BGEntity.Id);
                WorkGroupManager wgm = new WorkGroupManager();
                plan.WorkGroup = wgm.GetById(workgroupID);
                // An agent is looked up only for lines that have a seller; otherwise
                // PurchaseAgentID keeps the new plan's default.
                if (prd.SellerEntity != null)
                {
                    plan.PurchaseAgentID = GetDefPurchaseAgentID(prd.Item.Id, pr.Entity.Id, prd.SellerEntity.Id,prd.StdItem.Id, pr.Entity.BGEntity.Id);
                }
                plan.Comments = prd.Comments;
                plan.LineStatus = (int)LineStatus.Open;
                manager.Save(plan);
                // Only urgent lines (IsUrgent "Y") that have a seller are queued for immediate
                // ordering; the others stay as open plans. For example, lines A (urgent, with
                // seller), B (urgent, no seller) and C (not urgent) give three plans, but only A
                // is ordered.
                if (prd.IsUrgent == "Y" && prd.SellerEntity != null)
                    plans.Add(plan);
            }
            //create order
            CreateFasterOrder(plans);
        }

        /// <summary>
        /// Resolves the default work group in three steps. First it gets the item's purchase data
        /// as chosen by the SCT option. Then it finds the work group assignments with that
        /// purchasing group code. Finally it takes the first assignment whose work group belongs to
        /// entityId. If any step finds nothing, the method returns 0.
        /// </summary>
        public static int GetDefWorkGroupID(int itemId, int stdItemId, int entityId, int bgId)
        {     
            ItemPurchaseData itemPurchaseData = ProdDataLogic.GetPurchaseDataBySCTOption(stdItemId, itemId, entityId,bgId);
            WorkGroupAssignManager  wgm = new WorkGroupAssignManager();
            if (itemPurchaseData == null) return 0;
            var pws = wgm.GetByCriteria(Filter.Equal("GroupCode", itemPurchaseData.PUGroupCode));
            if (pws.Items.Count == 0) return 0;
            // When several assignments match the entity, the first in the returned order is used.
            var result = pws.Items.Where(p => p.WorkGroup.Entity.Id == entityId).ToList();
            if (result.Count == 0) return 0;
            return result[0].WorkGroup.Id;
        }



        /// <summary>
        /// Picks the default agent for a buyer entity and seller. The supplier's own
        /// PurchaseAgentID is used only if that contact is among the agents of the default work
        /// group. Otherwise the result is the group's first agent, or 0 if the group has none.
        /// Example: supplier agent 7 with group agents [3, 5] returns 3; with group agents [5, 7]
        /// it returns 7.
        /// </summary>
        public static int GetDefPurchaseAgentID(int itemid, int entityid, int sellerid,int stdItemId, int bgId)
        {
            BPManager m = new BPManager();
            SupplierManager bm = new SupplierManager();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("Entity.Id", entityid));
            filters.Add(Filter.Equal("PartnerEntity.Id", sellerid));
            // Matches only partner records whose GlobalPRCode equals the Purchase value of
            // LegERPType.
            filters.Add(Filter.Equal("GlobalPRCode", (int)TELRAVIK.Framework.Common.Lookups.LegERPType.Purchase));
            var result = m.GetByCriteria(filters).Items;
            if (result.Count > 0)
            {
                // The Id of the first matching partner record is used as the Supplier Id; if no
                // supplier is found, the method returns 0.
                Supplier s = bm.GetById(result[0].Id);
                if (s == null) return 0;
                // Recomputes the same work group that GenPurchasePlanByDomain resolves, in order
                // to get that group's agent list.
                int workgoupid = GetDefWorkGroupID(itemid,stdItemId, entityid, bgId);
                var pas = GetPurchaseAgents(workgoupid);
                bool contains = false;
                foreach (var p in pas)
                {
                    // A supplier with no agent never equals an int Id, so in that case the result
                    // falls through to the group's first agent.
                    if (p.Id == s.PurchaseAgentID)
                    {
                        contains = true;
                        break;
                    }
                }
                if (contains)
                {

                    if (s.PurchaseAgentID.HasValue)
                        return Convert.ToInt32(s.PurchaseAgentID);
                    else
                        return 0;
                }
                else
                {
                    return pas.Count > 0 ? pas[0].Id : 0;
                }

            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The allowed WorkGroupType values are the DicValue entries of the GroupType dictionary.
        /// Work groups of the entity with any other type are left out.
        /// </summary>
        public static List<WorkGroupDTO> GetWorkGroups(int entityid)
        {
            WorkGroupManager wgm = new WorkGroupManager();
            var result = DictionaryLogic.GetDictionarysByType(Convert.ToInt32(DictionaryType.GroupType)+"");
            List<int> ids = new List<int>();
            result.Items.Each(p => { ids.Add(p.DicValue); });
            
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("Entity.Id", entityid));
            filters.Add(Filter.In("WorkGroupType", ids));

            List<WorkGroupDTO> result1 = new List<WorkGroupDTO>();
            var pws = wgm.GetByCriteria(filters);
            pws.Items.Select(p => WorkGroupFactory.ConvertDomainToDTO(p))
           .Each(p => { result1.Add(p); });
            return result1;
        }   
        
        /// <summary>
        /// Agents are the contacts attached to the work group's detail rows, one DTO per row, so a
        /// contact listed twice appears twice.
        /// </summary>
        public static List<ContactDTO> GetPurchaseAgents(int workgroupID)        
        {
            WorkGroupDetailManager wgm = new WorkGroupDetailManager();
            List<WorkGroupDetail> wgds = wgm.GetByWorkGroupID(workgroupID).ToList();
            List<ContactDTO> re = new List<ContactDTO>();
            wgds.Each(
                w => { re.Add(EntityFactory.ConvertContactDomainToDTO(w.Contact)); }
                );
            return re;
        }

        public static List<ContactDTO> GetAllPurchaseAgents()
        {
            // Returns every contact, not only those assigned to work groups.
            ContactManager m = new ContactManager();
            List<ContactDTO> result = new List<ContactDTO>();
            m.GetAll()
           .Select(p => EntityFactory.ConvertContactDomainToDTO(p))
           .Each(p => { result.Add(p); });
            return result;
        }


        
        /// <summary>
        /// 转单
        /// </summary>
        /// <param name="ids"></param>
        public static void CreateOrderByIds(List<string> ids)
        {
            PurchasePlanManager manager = new PurchasePlanManager();
            int[] id = new int[ids.Count];
          
            for (int i = 0; i < ids.Count; i++)
            {
                // Ids arrive as strings and are parsed with int.Parse, so a non-numeric entry
                // throws FormatException before any plan is read.
                id[i] = int.Parse(ids[i]);
                
            }
            Filter filter=(Filter.In("id", id));
            // Every matching plan is passed to CreateFasterOrder, which skips plans that have no
            // work group or no agent.
            var plans = manager.GetByCriteria(filter).Items;
            CreateFasterOrder(plans);
        }

        
        /// <summary>
        /// Converts DTO plans to domain objects and orders those that have both a work group and an
        /// agent. Line numbers start at 10 and grow by the LINE_NUMBER_INCREMENT option across all
        /// orders built in this call.
        /// </summary>
        public static void CreateOrder(List<PurchasePlanDTO> plans)
        {
            int lineNo = 10;
            // The increment is read as a framework-level SCT option and converted with
            // Convert.ToInt32, so a non-numeric option value throws.
            int increment = Convert.ToInt32(OptionLogic.GetSCTOptionByName("LINE_NUMBER_INCREMENT", 1, 1, Option_Level.Framework).OptionValue);
            List<Order> orders = new List<Order>();
            foreach (PurchasePlanDTO planDTO in plans)
            {
                if (planDTO.WorkGroupID != null)
                {
                    if (planDTO.PurchaseAgentID != null)
                    {
                        var plan = PurchasePlanFactory.ConvertDTOToDomain(planDTO);

                        Order order = GetSameSellerOrder(orders, plan);
                        GenOrderDetail(order, plan, lineNo);
                        lineNo += increment;
                    }
                }
            }                   
        }

        private static void CreateFasterOrder(List<PurchasePlan> plans)
        {
            int lineNo = 0;
            int increment = Convert.ToInt32(OptionLogic.GetSCTOptionByName("LINE_NUMBER_INCREMENT", 1, 1, Option_Level.Framework).OptionValue);
            List<Order> orders = new List<Order>();
            foreach (PurchasePlan plan in plans)
            {
                if (plan.WorkGroup != null)
                {
                    if (plan.PurchaseAgentID != null)
                    {
                        // orders is local, so a plan is merged only with orders created in this
                        // same call, never with orders already in the store.
                        Order order = GetSameSellerOrder(orders, plan);
                        GenOrderDetail(order, plan, lineNo);
                        lineNo += increment;
                    }
                }                
            }
        }


        /// <summary>
        /// Builds, saves and attaches one order line, then updates the order totals and closes the
        /// plan. The plan must carry Item, StdItem, BuyerEntity, SellerEntity, Entity and a PR
        /// whose Entity has a BGEntity; the order must have a ShipToEntity.
        /// </summary>
        private static void GenOrderDetail(Order order, PurchasePlan plan, int lineNo)
        {
            OrderDetail od = new OrderDetail();
            od.LineType = (int) LineType.Quantity;
            od.LineStatus = (int)LineStatus.Open;
            od.ReleasedQty = 0M;
            od.Discount = 0M;
            od.DiscountAmt = 0M;
            od.ListPrice = 0M;
            od.Version = null;
            od.DeliveredQty = 0M;
            od.DeliveredAmount = 0M;
            od.PickedQty = 0M;
            od.InvoicedQty = 0M;
            od.ReceivedQty = 0M;
            od.ShippedQty = 0M;
            od.CheckedInQty = 0M;
            od.ComplainedQty = 0M;
            od.RemediedQty = 0M;
            od.PricingDate = DateTime.Now;


            od.ItemCode = plan.Item.ItemCode;
            od.LineNum = lineNo;
            od.Order = order;
            od.StdItemID = plan.StdItem.Id;
            od.Item = plan.Item;
            od.OrderQty = plan.RequestQty;
            od.BaseOrderQty = plan.BaseRequestQty;
            od.SuggestedQty = plan.RequestQty;
            od.UMCode = plan.UMCode;
            var um = StdItemLogic.GetUMByUmCodeAndItemID(plan.StdItem.Id, plan.UMCode);
            // Factor is the unit's Factor1 divided by its Factor2; for example, 12 and 1 give 12.
            od.Factor = um.Factor1 / um.Factor2;
            od.LineNetPrice = plan.Price;
            od.NetPrice = plan.Price;

            od.UnitPrice = plan.Price;
            od.ListPrice = plan.Price;
            od.LocalNetPrice = plan.LocalPrice;
            od.LocalLineNetPrice = plan.LocalPrice;
            // Amounts are unit price times RequestQty, with no discount applied: a price of 10 for
            // 5 units gives 50. Local amounts are computed the same way from LocalPrice.
            od.Amount = plan.Price * plan.RequestQty;
            
            od.NetAmount = plan.Price * plan.RequestQty;
            od.LocalNetAmount = plan.LocalPrice * plan.RequestQty;
            od.LocalAmount = plan.LocalPrice * plan.RequestQty;
            od.TaxRate = LegalEntityLogic.GetItemTaxRateValue(plan.StdItem.Id, plan.Item.Id, plan.BuyerEntity.Id, plan.SellerEntity.Id, plan.Entity.Id,plan.PR.Entity.BGEntity.Id);
            // Prices are treated as tax-inclusive, so tax is extracted rather than added. A
            // LocalPrice of 113 at a rate of 0.13 gives a PretaxPrice of 100. A LocalNetAmount of
            // 1130 gives a TaxAmount of 130 and a PretaxAmount of 1000.
            od.PretaxPrice = plan.LocalPrice / (1 + od.TaxRate);

            od.TaxAmount = od.LocalNetAmount * od.TaxRate / (1 + od.TaxRate);
            od.PretaxAmount = od.LocalNetAmount - od.TaxAmount;

            od.ShipToID = order.ShipToEntity.Id;

            OrderDetailManager odm = new OrderDetailManager();
            // The line is saved before the order is updated, so the order's detail list and totals
            // refer to a stored line.
            odm.Save(od);

            order.OrderDetails.Add(od);
            // Totals accumulate onto whatever the order already holds. GenOrder starts them at 0,
            // so after two lines of 50 and 30 TotalAmount is 80.
            order.TotalAmount = order.TotalAmount + od.Amount;
            order.LocalTotalAmount = order.LocalTotalAmount + od.LocalAmount;
            order.TotalTaxAmount = order.TotalTaxAmount + od.TaxAmount;
            OrderManager om = new OrderManager();
            om.Update(order);
            //plan状态
            plan.OrderID = order.Id;
            plan.OrderDetail = od;
            // Setting the plan to Complete and linking it to its order line records that the plan
            // has been ordered. GetPRDetailSummary reads OrderQty through this OrderDetail link.
            plan.LineStatus = (int)LineStatus.Complete;
            PurchasePlanManager pm = new PurchasePlanManager();
            pm.SaveOrUpdate(plan);


        }

        /// <summary>
        /// Returns the order already built in this run for the plan's seller, matching on
        /// SellerEntity Id. If there is none, it creates, saves and remembers a new order.
        /// plan.SellerEntity must be set.
        /// </summary>
        private static Order GetSameSellerOrder(List<Order> orders, PurchasePlan plan)
        {
            foreach (Order order in orders)
            {
                if (order.SellerEntity.Id == plan.SellerEntity.Id)
                {
                    return order;
                }
            }
            Order neworder = GenOrder(plan);
            orders.Add(neworder);
            return neworder;
        }

        /// <summary>
        /// Builds and saves an order header from the plan's requisition, seller and buyer, with all
        /// totals at 0 for GenOrderDetail to fill in.
        /// </summary>
        public static Order GenOrder(PurchasePlan plan)
        {
            Order order = new Order();
            order.OrderDetails = new List<OrderDetail>();
            order.Id = 0;
            order.Entity = plan.PRDetail.PR.Entity;
            List<FlexCodeParamDTO> paramList = new List<FlexCodeParamDTO>();
            FlexCodeParamDTO param=new FlexCodeParamDTO();
            param.Name="SellerID";
            param.Value=plan.SellerEntity.Id.ToString();
            paramList.Add(param);
            // The order code is a flex code for SD_Order.OrderCode, keyed to the requisition's
            // entity and the current UI culture, with the seller Id passed as parameter SellerID.
            order.OrderCode = UtilityLogic.GenerateFlexCode("SD_Order", "OrderCode", plan.PRDetail.PR.Entity.Id, System.Threading.Thread.CurrentThread.CurrentUICulture.Name,paramList);
            // A standard item without a family gives an empty FamilyCode rather than null.
            if (plan.StdItem.ItemFamily == null)
            {
                order.FamilyCode = "";
            }
            else
            {
                order.FamilyCode = plan.StdItem.ItemFamily.FamilyCode;
            }
            order.DocumentDate = plan.PRDetail.PR.DocumentDate;
            order.PostDate = DateTime.Now;
            // The set of books, period and year are taken for the requisition's entity as of now,
            // not as of the document date.
            AccountingPeriodDTO dtoAccperiod = LegalEntityLogic.GetAccountingInfo(plan.PRDetail.PR.Entity.Id, DateTime.Now);
            order.SOBID = dtoAccperiod.SOBID;
            order.AccPeriod = dtoAccperiod.AccPeriod;
            order.AccYear = dtoAccperiod.AccYear;
            order.SellerEntity = plan.SellerEntity;
            
            order.BuyerID = plan.PRDetail.PR.Entity.Id;
            order.ShipFromID = plan.SellerEntity.Id;
            order.ShipToEntity = plan.BuyerEntity;
            order.PurchaseWorkGroup = plan.WorkGroup;
            ContactManager cm = new ContactManager();
            order.PurchaseAgent = plan.PurchaseAgentID == null ? null : cm.LoadById(Convert.ToInt32(plan.PurchaseAgentID));
            order.SalesRepID = 0;
            order.SpecialRequestCode = 0;
            order.Revision = 0;
            order.PriceProtectPolicyCode = 0;
            order.CreditStatus = (int)CreditStatus.Approved;
            order.FromPortCode = "";
            order.ToPortCode = "";
            order.RequestDate = plan.RequestDate;
            order.ExchangeRate = plan.ExchangeRate;
            OrderTypeManager otm = new OrderTypeManager();
            // The sales and purchase order types are fetched by the fixed Ids 1 and 2.
            order.SalesOrderType = otm.GetById(1);
            order.PurchaseOrderType = otm.GetById(2);
            order.BillToID = plan.Entity.Id;

            // Partner data for the buyer and seller supplies the carrier and, from the supplier
            // record, the purchasing department and currency. Payment and shipment settings come
            // from the customer organization; payment method, shipment method and shipment term
            // are set only when present.
            OrderPartnerListDTO partnerList = PUOrderLogic.PreparePUData(plan.BuyerEntity.Id, plan.SellerEntity.Id);
            if (partnerList.Carrier.Count > 0)
            {
                EntityManager em = new EntityManager();
                // Only the first carrier is used.
                order.CarrierEntity = em.GetById(partnerList.Carrier[0].Id);
            }
            // A null DeptID becomes 0; otherwise it is parsed from its string form.
            order.PurchaseDeptID = partnerList.SupplierBP.BASupplier.DeptID == null ? 0 : int.Parse(partnerList.SupplierBP.BASupplier.DeptID.ToString());
            order.CurrencyCode = partnerList.SupplierBP.BASupplier.CurrencyCode;
            if (partnerList.Customer.BAOrganization.PaymentMethod != null)
                order.PaymentMethodCode = partnerList.Customer.BAOrganization.PaymentMethod.Value;
            order.PaymenttermID = partnerList.Customer.BAOrganization.PaymentTermID;
            if (partnerList.Customer.BAOrganization.ShipmentMethod !=null)
                order.ShipmentMethodCode = partnerList.Customer.BAOrganization.ShipmentMethod.Value;
            if (partnerList.Customer.BAOrganization.ShipmentTerm !=null)
                order.ShipmentTermcode = partnerList.Customer.BAOrganization.ShipmentTerm.Value;
            order.FillPriorityCode = Convert.ToInt32(PriorityType.Normal);
            order.StartDate = DateTime.Now;
            order.EndDate = plan.RequestDate;
            order.ReferenceNo = plan.PR.PRCode;
            order.PriceProtectPolicyCode = 0;
            order.CreditCheckResult = string.Empty;
            order.PrepayPercentage = 0M;
            order.PrepayAmt = 0M;
            order.LocalPrepayAmt = 0M;
            order.SubTotalAmt = 0M;
            order.LocalSubTotalAmt = 0M;
            order.TotalAmount = 0M;
            order.LocalTotalAmount = 0M;
            order.TotalDiscount = 0M;
            order.TotalDiscountAmt = 0M;
            order.TotalTaxAmount = 0M;
            order.TotalWeight = 0M;
            order.SalesDeptID = 0;
            order.PrintNum = 0;
            order.Status = (int)OrderStatus.Open;

            OrderManager om = new OrderManager();
            // The order is saved first because GenerateOrderAddress needs its Id.
            om.Save(order);
            PUOrderLogic.GenerateOrderAddress(order.Id, order.ShipFromID, order.ShipToEntity.Id, order.BillToID);
            return order;
        }

        /// <summary>
        /// Applies deleted, updated and created plan rows, in that order.
        /// </summary>
        public static void SavePurchasePlan(ZENSANIARecords<PurchasePlanDTO> dtos)
        {
            PurchasePlanManager p = new PurchasePlanManager();
            if (dtos.Deleted.Count > 0)
            {
               List<PurchasePlan> pre = dtos.Deleted.Select(d => PurchasePlanFactory.ConvertDTOToDomain(d)).ToList();
                p.Delete(pre.Select(t => t.Id));
            }

            if (dtos.Updated.Count > 0)
            {
                foreach (var dto in dtos.Updated)
                {
                    // Each existing plan is loaded, and only its commercial fields are copied from
                    // the DTO. The PR, line, item, request date, status and order links keep their
                    // stored values.
                    PurchasePlan plan = p.GetById(dto.Id);

                    PurchasePlan updatedPlan = PurchasePlanFactory.ConvertDTOToDomain(dto);
                    plan.Comments = updatedPlan.Comments;
                    plan.CurrencyCode = updatedPlan.CurrencyCode;
                    plan.SellerEntity = updatedPlan.SellerEntity;                   
                    plan.PurchaseAgentID = updatedPlan.PurchaseAgentID;
                    plan.WorkGroup = updatedPlan.WorkGroup;
                    plan.UMCode = updatedPlan.UMCode;
                    plan.SuggestedPrice = updatedPlan.SuggestedPrice;
                    plan.Price = updatedPlan.Price;
                    plan.ExchangeRate = updatedPlan.ExchangeRate;
                    plan.LocalPrice = updatedPlan.Price * updatedPlan.ExchangeRate;
                    // The base quantity is recomputed from the new unit and quantity, using the
                    // DTO's standard item, before RequestQty is overwritten.
                    plan.BaseRequestQty = StdItemLogic.GetBaseQty(updatedPlan.StdItem.Id, updatedPlan.UMCode,updatedPlan.RequestQty);
                    plan.RequestQty = updatedPlan.RequestQty;
                    p.SaveOrUpdate(plan);
                    
                }
            }
            if (dtos.Created.Count > 0)
            {
                foreach (var dto in dtos.Created)
                {
                    PurchasePlan plan = PurchasePlanFactory.ConvertDTOToDomain(dto);
                    plan.BaseRequestQty = StdItemLogic.GetBaseQty(plan.StdItem.Id, plan.UMCode, plan.RequestQty);
                    // As for requisition lines, LocalPrice is Price times ExchangeRate.
                    plan.LocalPrice = plan.Price * plan.ExchangeRate;
                    p.SaveOrUpdate(plan);
     
                }
            }
        }

        /// <summary>
        /// Returns the Id of the PR type with this code in the business group, or 0 when
        /// GetUniqueByCriteria returns null.
        /// </summary>
        public static int GetPRTypeIDByCode(string prTypeCode, int bgid)
        {
            PRTypeManager p = new PRTypeManager();
            List<Filter> li = new List<Filter>();
            li.Add(Filter.Equal("PRTypeCode", prTypeCode));
            li.Add(Filter.Equal("BGEntity.Id", bgid));
            var obj = p.GetUniqueByCriteria(li);
            if (obj == null)
                return 0;
            else
                return obj.Id;
        }

        public static ZENSANIAList<PurchasePlanDTO> GetPurchasePlan(PagingOptions pagingOption, List<Filter> filters)
        {
            ZENSANIAList<PurchasePlanDTO> result = new ZENSANIAList<PurchasePlanDTO>();
            PurchasePlanManager manager = new PurchasePlanManager();
            // Only the requested page is converted, and unlike GetPRequisition, TotalRecordCount
            // is not copied.
            var list = manager.GetByCriteria(pagingOption, filters).Items;           
            list.Select(p=> PurchasePlanFactory.ConvertDomainToDTO(p)).
                    Each<PurchasePlanDTO>(p=> { result.Items.Add(p); });
            return result;
        }

        /// <summary>
        /// Marks each plan Complete one at a time. The returned string is empty when every plan
        /// saves; if an exception occurs, its message is stored but the exception is rethrown to
        /// the caller.
        /// </summary>
        public static string CompletePurchasePlan(List<int> ids)
        {
            string result = "";
            PurchasePlanManager ppm = new PurchasePlanManager();
            try
            {
                foreach (int id in ids)
                {
                    PurchasePlan pp = ppm.GetById(id);
                    pp.LineStatus = (int)LineStatus.Complete;
                    ppm.SaveOrUpdate(pp);
                }
            }
            catch (Exception e)
            {
                result = e.Message;
               throw;
            }
            return result;

        }

        /// <summary>
        /// Returns false as soon as one selected plan lacks a seller, work group, agent, request
        /// date, quantity, price, unit, currency or exchange rate. Returns true when all plans
        /// pass, including when no plans match the ids.
        /// </summary>
        public static bool  CheckPurchasePlan(List<int> ids)
        {
            PurchasePlanManager ppm = new PurchasePlanManager();
            int i = 0;
            //set filter by ids
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.In("Id", ids));
            var list = ppm.GetByCriteria(filters).Items;

            //check the selected item
            foreach (PurchasePlan pp in list)
            {
                if (pp.SellerEntity == null || pp.WorkGroup == null ||
                    pp.PurchaseAgentID == 0 || pp.RequestDate == null ||
                     pp.RequestQty == 0 || pp.Price == 0
                    || pp.UMCode == "" || pp.CurrencyCode =="" || pp.ExchangeRate ==0)
                {
                    i++;
                    break;
                }
            }


            //check result
            if (i > 0)
                return false;

            return true;
        }
        

    }
}
