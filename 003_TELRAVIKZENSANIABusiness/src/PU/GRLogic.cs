/*
 * Handles goods receipts (GR) and their detail lines: paged header and order searches, header save
 * with optional automatic code generation, and building header and line data from a source order.
 * A receipt is usually created by calling GenerateGRDataFromOrder, saving it with SaveOrUpdateGR,
 * and then calling GenerateGRDetailDataFromOrder with the new GR id to propose lines. Those lines
 * are built from the order's remaining open quantity. Line edits go through
 * SaveOrUpdateGRDetailInfo, which also keeps one inventory allocation row per line when the
 * storage area uses location administration. Reject lines are saved through
 * SaveOrUpdateGRRejectDetail, which checks their total against the parent line's rejected
 * quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.Factory.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.BA.DSCM;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Validation;
using TELRAVIK.Framework.Common;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.Business.SD;
using TELRAVIK.Framework.Exception.Business;

namespace TELRAVIK.ZENSANIA.Business.PU
{
    public class GRLogic
    {
        /// <summary>
        /// 获取收货单列表
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static ZENSANIAList<GRSummaryDTO> GetGRSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            // Each call creates its own manager; the paged result comes straight from the
            // manager's Search with the projection below.
            GRManager manager = new GRManager();
            // The projection flattens related seller, ship-to and creator records into plain name
            // fields, so the summary DTO carries no entity references.
            return manager.Search<GRSummaryDTO>(filters, pagingOption,
                p => new GRSummaryDTO()
                {
                    Id = p.Id,
                    GRCode = p.GRCode,
                    OrderCode = p.OrderCode,
                    RefrenceNo = p.RefrenceNo,
                    SellerName = p.SellerEntity.EntityName,
                    ShipToName = p.ShipToEntity.EntityName,
                    ReceiptReason = p.ReceiptReason,
                    DocumentDate = p.DocumentDate,
                    CurrencyCode = p.CurrencyCode,
                    TotalAmount = p.TotalAmount,
                    CreatedUserName = p.CreatedUser.UserName,
                    CreatedDate = p.CreatedDate,
                    Status = p.Status
                });
        }

        public static ZENSANIAList<GRFromOrderSummaryDTO> GetGRFromOrderSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            // Lists orders, not receipts, so a user can pick the order a new receipt will be built
            // from.
            OrderManager manager = new OrderManager();
            // Only carrier, seller and ship-to names are flattened here; no received quantities
            // are included at this level.
            return manager.Search<GRFromOrderSummaryDTO>(filters, pagingOption,
                p => new GRFromOrderSummaryDTO()
                {
                    Id = p.Id,
                    OrderCode = p.OrderCode,
                    ReferenceNo = p.ReferenceNo,
                    Status = p.Status,
                    SellerName = p.SellerEntity.EntityName,
                    ShipToName = p.ShipToEntity.EntityName,
                    DocumentDate = p.DocumentDate,
                    CarrierName = p.CarrierEntity.EntityName,
                    CreatedDate = p.CreatedDate
                });
        }

        /// <summary>
        /// 删除收货单记录
        /// </summary>
        /// <param name="ids"></param>
        public static void DeleteGR(List<int> ids)
        {
            GRManager manager = new GRManager();
            // Removes all given ids in one manager call.
            manager.Delete(ids);
        }

        /// <summary>
        /// 根据主键获取收货单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static GRDTO GetGRById(int id)
        {
            GRManager manager = new GRManager();
            GR result = manager.GetById(id);

            // The stored entity is converted straight to a DTO, so related names are not filled in
            // here; GenerateGRDataFromGR does that.
            return GRFactory.ConvertDomainToDTO(result);
        }

        public static GRDTO SaveOrUpdateGR(GRDTO dto, int entityId, int bgId)
        {
            // A zero Id marks a new receipt; only new receipts can get a generated code below.
            bool isNew = dto.Id == 0 ? true : false;
            ArgumentValidator validator = ArgumentValidator.Begin()
                .IsNotNull(dto, "GRDTO");
            // The purchase agent is looked up as a contact by Id; the validator then requires
            // exactly one match, and the receipt's EntityID is taken from that contact.
            List<ContactDTO> contacts = BPLogic.GetContactListsByFilter(new List<Filter>() { Filter.Equal("Id", dto.PurchaseAgentID) });
            validator.Equal(contacts.Count, 1);
            // End raises the collected validation failures, so contacts[0] below is reached only
            // with exactly one contact.
            validator.End();
            dto.EntityID = contacts[0].EntityID;
            GRManager manager = new GRManager();
            GR entity = GRFactory.ConvertDTOToDomain(dto);
            // A code is generated only for a new receipt whose IsAuto flag is exactly "Y";
            // otherwise the GRCode supplied in the DTO is saved unchanged.
            if (isNew && dto.IsAuto.Equals("Y"))
            {
                // The generated code is scoped to the receipt's entity and the current UI culture
                // name.
                entity.GRCode = UtilityLogic.GenerateFlexCode("PU_GR", "GRCode", dto.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, "100");
            }
            manager.SaveOrUpdate(entity);
            // The generated code and the database id are copied back so the caller's DTO matches
            // the saved row.
            dto.GRCode = entity.GRCode;
            dto.Id = entity.Id;
            return dto;
        }


        /// <summary>
        /// 从GR生成表头数据
        /// </summary>
        /// <param name="grId"></param>
        /// <returns></returns>
        public static GRDTO GenerateGRDataFromGR(int grId)
        {
            GRManager grManager = new GRManager();
            EntityManager enMgr = new EntityManager();

            GRDTO grDto = GRFactory.ConvertDomainToDTO(grManager.GetById(grId));
            // Bill-to, seller and ship-from names are read from the loaded entities directly, so
            // each of those ids must refer to an existing entity.
            grDto.BillToName = enMgr.GetById(grDto.BillToID).EntityName;
            // Carrier is optional: with no CarrierID the name stays unset, and with an id that
            // finds no entity the name becomes an empty string.
            if (grDto.CarrierID != null)
            {
                Entity carrier = enMgr.GetById(grDto.CarrierID.Value);
                grDto.CarrierName = carrier == null ? "" : carrier.EntityName;
            }            
            grDto.SellerName = enMgr.GetById(grDto.SellerID).EntityName;
            grDto.ShipFromName = enMgr.GetById(grDto.ShipFromID).EntityName;

            return grDto;
        }

        public static GRDTO GenerateGRDataFromOrder(int orderId)
        {
            // Builds an unsaved receipt header from an order; Id stays 0, so passing the result to
            // SaveOrUpdateGR treats it as new.
            OrderManager ordMgr = new OrderManager();
            EntityManager enMgr = new EntityManager();

            Order order = ordMgr.GetById(orderId);
            // The order must have a carrier-independent seller, ship-to, purchase agent, order
            // type, creator and updater loaded, since their Ids are read without null checks.
            GRDTO grDto = new GRDTO()
            {
                AccPeriod = order.AccPeriod,
                AccYear = order.AccYear,
                BillToID = order.BillToID,
                BillToName = enMgr.GetById(order.BillToID).EntityName,
                BuyerID = order.BuyerID,
                CarrierID = order.CarrierEntity == null ? 0 : order.CarrierEntity.Id,
                CarrierName = order.CarrierEntity == null ? "" : order.CarrierEntity.EntityName,
                Comments = order.Comments,
                CreatedDate = order.CreatedDate,
                CreatedUserID = order.CreatedUser.Id,
                CurrencyCode = order.CurrencyCode,
                DeptID = order.PurchaseDeptID,
                ExchangeRate = order.ExchangeRate,
                FromPortCode = order.FromPortCode,
                OrderCode = order.OrderCode,
                OrderID = order.Id,
                OrderTypeID = order.PurchaseOrderType.Id,
                PaymentMethodCode = order.PaymentMethodCode,
                PaymentTermID = order.PaymenttermID,
                PretaxAmount = order.PrepayAmt,
                PrintNum = order.PrintNum,
                PurchaseAgentID = order.PurchaseAgent.Id,
                RefrenceNo = order.ReferenceNo,
                RelatedDocCode = order.OrderCode,
                RelatedDocID = order.Id,
                RelatedDocType = 204,
                Revision = order.Revision,
                SellerID = order.SellerEntity.Id,
                SellerName = order.SellerEntity.EntityName,
                ShipFromID = order.ShipFromID,
                ShipFromName = enMgr.GetById(order.ShipFromID).EntityName,
                ShipmentMethodCode = order.ShipmentMethodCode,
                ShipmentTermCode = order.ShipmentTermcode,
                ShipToID = order.ShipToEntity.Id,
                SOBID = order.SOBID,
                Status = 10,
                TaxAmount = order.TotalTaxAmount,
                ToPortCode = order.ToPortCode,
                TotalAmount = order.TotalAmount,
                TotalLocalAmount = order.LocalTotalAmount,
                UpdatedDate = order.UpdatedDate,
                UpdatedUserID = order.UpdatedUser.Id,
                WorkGroupID = 0
            };
            return grDto;
        }

        /// <summary>
        /// 从Order生成GRDetail对应的数据
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="grId"></param>
        /// <param name="entityId"></param>
        /// <param name="bgId"></param>
        /// <param name="itemIdList"></param>
        /// <returns></returns>
        public static List<GRDetailDTO> GenerateGRDetailDataFromOrder(int orderId, int grId, int entityId, int bgId, List<int> itemIdList)
        {
            // Proposes receipt lines for the order lines that still have open quantity. Each line
            // gets quantities, line numbers, inspection and lot-control flags, a storage area and
            // a base quantity.
            OrderDetailManager manager = new OrderDetailManager();
            // QtyShipped is the open quantity: OrderQty minus ReceivedQty minus the quantity
            // already accepted on this order's receipt lines in GRs with status 10, 20 or 40. For
            // example, 100 ordered, 30 received and 20 accepted gives 50. A line at 0 or below,
            // such as 100, 60 and 40, is left out by the where clause.
            string hql = @"select 
od.Amount, od.Factor, od.ItemID, 10 LineStatus,
od.LocalAmount, od.LocalNetPrice, od.LotNo, od.OrderDetailID,
od.PretaxPrice, od.OrderID, od.PretaxAmount, od.PretaxPrice,
od.OrderQty QtyOrdered, 
od.OrderQty - od.ReceivedQty - (case when a.QtyAccepted is null then 0 else a.QtyAccepted end) QtyShipped,
od.StdItemID StdItemID,
od.StorageAreaID, od.TaxAmount, od.TaxRate, od.UMCode
from SD_OrderDetail od
left join
		(select grd1.ItemID, sum(grd1.QtyAccepted) QtyAccepted 
		from PU_GRDetail grd1 inner join PU_GR gr1 
		on grd1.GRID = gr1.GRID 
		and gr1.Status in (10, 20, 40) 
		and grd1.OrderID = {0} 
		group by grd1.ItemID) a
		on od.ItemID = a.ItemID
where od.OrderQty - od.ReceivedQty - (case when a.QtyAccepted is null then 0 else a.QtyAccepted end) > 0 
and od.OrderID = {0} ";

            // A null or empty itemIdList leaves the query covering every open line; otherwise ids
            // [5, 7] append " and od.ItemID in (5, 7) ".
            if (itemIdList != null && itemIdList.Count > 0)
            {
                StringBuilder sbItemCodes = new StringBuilder();
                sbItemCodes.Append(" and od.ItemID in (");
                for (int i = 0; i < itemIdList.Count; i++)
                {
                    sbItemCodes.Append(itemIdList[i]);
                    if (i != itemIdList.Count - 1)
                    {
                        sbItemCodes.Append(", ");
                    }
                }
                sbItemCodes.Append(") ");
                hql += sbItemCodes.ToString();
            }

            // Each name lines up with the select column at the same position, including renamed
            // ones. LocalNetPrice fills LocalPrice, the first PretaxPrice fills OrderPrice and the
            // aliased QtyShipped fills QtyShipped.
            string[] propertyList = { "Amount", "Factor", "ItemID", "LineStatus", "LocalAmount", "LocalPrice", 
                                        "LotNo", "OrderDetailID", "OrderPrice", "OrderID", "PretaxAmount", 
                                        "PretaxPrice", "QtyOrdered", "QtyShipped", "StdItemID", 
                                        "StorageAreaID", "TaxAmount", "TaxRate", "UMCode" };


            // The {0} placeholders in both the subquery and the outer where clause are filled with
            // the same order id.
            List<GRDetailDTO> dtoList = manager.GetByNativeSql<GRDetailDTO>(string.Format(hql, orderId), propertyList);
            GRManager grManager = new GRManager();
            SupplierManager supMgr = new SupplierManager();
            GR gr = grManager.GetById(grId);

            // The supplier is looked up by the receipt's seller id to supply a default storage
            // area; a missing supplier or a null area yields 0, which means no default.
            Supplier supplier = supMgr.GetById(gr.SellerEntity.Id);
            int StorageAreaID = supplier == null ? 0 : supplier.StorageAreaID == null ? 0 : Convert.ToInt32(supplier.StorageAreaID.Value);

            for (int index = 0; index < dtoList.Count; index++)
            {
                GRDetailDTO dto = dtoList[index];
                // Shipped, received, accepted and billed all start at the open quantity.
                // QtyRejected is computed after QtyReceived has been set to the same value, so it
                // always starts at 0.
                dto.QtyBilled = dto.QtyAccepted = dto.QtyReceived = dto.QtyShipped;
                dto.QtyRejected = dto.QtyShipped - dto.QtyReceived;
                // Line numbers step by ten in result order: index 0 gives 10 and index 2 gives 30.
                dto.LineNum = (index + 1) * 10;
                dto.GRID = grId;
                dto.NeedInspection = IsNeedInspection(dto.StdItemID, dto.ItemID, entityId, bgId) ? "Y" : "N";
                dto.IsLotControl = ProdDataLogic.GetIsLotControl(dto.ItemID, dto.StdItemID, entityId, bgId) ? "Y" : "N";
                // The supplier's area is used only when the order line has none, so an order-level
                // area always wins.
                if (dto.StorageAreaID == 0 && StorageAreaID != 0)
                {
                    dto.StorageAreaID = StorageAreaID;
                }
                // The base quantity is computed from the just-set QtyAccepted, so it reflects the
                // full open quantity.
                dto.BaseAcceptedQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.QtyAccepted);
            }
            return dtoList;
        }

        /// <summary>
        /// 保存或更新收货单明细及其子表
        /// </summary>
        /// <param name="grDetailDtos"></param>
        public static void SaveOrUpdateGRDetail(List<GRDetailDTO> grDetailDtos)
        {
            GRDetailManager manager = new GRDetailManager();
            // Select is lazy, so each DTO is converted only when the loop reaches it.
            IEnumerable<GRDetail> grDetailList = grDetailDtos.Select(p => GRDetailFactory.ConvertDTOToDomain(p));
            foreach (GRDetail grDetail in grDetailList)
            {
                // BaseAcceptedQty is recomputed from unit and accepted quantity before saving
                // rather than trusted from the DTO.
                grDetail.BaseAcceptedQty = StdItemLogic.GetBaseQty(grDetail.StdItemID, grDetail.UMCode, grDetail.QtyAccepted);
                manager.SaveOrUpdate(grDetail);
            }
        }


        public static void SaveOrUpdateGRDetailInfo(ZENSANIARecords<GRDetailDTO> grDetailDtos, int entityId)
        {
            // Applies a grid's changes in the fixed order deleted, updated, created. For updated
            // and created lines it also rebuilds the inventory allocation depending on the storage
            // area's location-admin type for the given entity.
            GRDetailManager grDetailManager = new GRDetailManager();
            GRInvAllocDetailManager allocDetailManager = new GRInvAllocDetailManager();
            GRManager grManager = new GRManager();
            GRDetailManager grDetailMgr = new GRDetailManager();
            foreach (GRDetailDTO dto in grDetailDtos.Deleted)
            {
                IList<GRInvAllocDetail> grInvAllocList = allocDetailManager.GetByGRDetailID(dto.Id);
                grDetailManager.Delete(GRDetailFactory.ConvertDTOToDomain(dto));
            }
            // Updated lines are saved first; the allocation logic below then adjusts LineStatus
            // and the allocation rows.
            foreach (GRDetailDTO dto in grDetailDtos.Updated)
            {
                GRDetail grDetail = GRDetailFactory.ConvertDTOToDomain(dto);
                grDetail.BaseAcceptedQty = StdItemLogic.GetBaseQty(grDetail.StdItemID, grDetail.UMCode, grDetail.QtyAccepted);
                grDetailManager.SaveOrUpdate(grDetail);
                #region Create GRInvAllocDetail
                ZENSANIAConst.LocationAdminType locationAdminType = ProdDataLogic.GetLocationAdminType(dto.StorageAreaID, entityId);
                List<GRInvAllocDetail> grInvAllocList = allocDetailManager.GetByGRDetailID(dto.Id).ToList<GRInvAllocDetail>();
                // Under location administration with a non-zero storage area, any existing
                // allocations for the line are deleted and replaced by one allocation of the
                // accepted quantity. The line is then marked 51.
                if (locationAdminType == ZENSANIAConst.LocationAdminType.Yes)
                {
                    if (dto.StorageAreaID != 0)
                    {
                        if (grInvAllocList != null && grInvAllocList.Count > 0)
                        {
                            foreach (GRInvAllocDetail gRInvAllocDetail in grInvAllocList)
                            {
                                allocDetailManager.Delete(gRInvAllocDetail);
                            }
                        }
                        // The new allocation starts with an empty location code and zero
                        // checked-in quantity; its BaseQtyAlloc comes from the DTO's
                        // BaseAcceptedQty rather than the value recomputed above.
                        GRInvAllocDetail newGRInvAlloc = new GRInvAllocDetail();
                        newGRInvAlloc.GRDetail = grDetailMgr.LoadById(dto.Id);
                        newGRInvAlloc.BaseQtyAlloc = dto.BaseAcceptedQty;
                        newGRInvAlloc.GR = grManager.LoadById(dto.GRID);
                        newGRInvAlloc.GRDetail = grDetail; ;
                        newGRInvAlloc.ItemID = dto.ItemID;
                        newGRInvAlloc.LocationCode = "";
                        // A null lot number is stored as an empty string.
                        newGRInvAlloc.LotNo = string.IsNullOrEmpty(dto.LotNo) ? "" : dto.LotNo;
                        newGRInvAlloc.StdItemID = dto.StdItemID;
                        newGRInvAlloc.StorageAreaID = dto.StorageAreaID;
                        newGRInvAlloc.QtyAlloc = dto.QtyAccepted;
                        newGRInvAlloc.QtyCheckIned = 0;
                        newGRInvAlloc.UMCode = dto.UMCode;
                        allocDetailManager.SaveOrUpdate(newGRInvAlloc);
                        grDetail.LineStatus = 51;
                        grDetail.GRInvAllocDetails.Add(newGRInvAlloc);
                    }
                }
                else
                {
                    // Without location administration, every existing allocation for the line is
                    // deleted by id and the line is saved again with status 10.
                    grInvAllocList.ForEach(p => allocDetailManager.Delete(p.Id));
                    grDetail.LineStatus = 10;
                    grDetailManager.SaveOrUpdate(grDetail);
                }
                #endregion
            }
            foreach (GRDetailDTO dto in grDetailDtos.Created)
            {
                GRDetail grDetail = GRDetailFactory.ConvertDTOToDomain(dto);
                // Every created line is saved with LineNum 10 regardless of the value in the DTO.
                grDetail.LineNum = 10;
                grDetail.BaseAcceptedQty = StdItemLogic.GetBaseQty(grDetail.StdItemID, grDetail.UMCode, grDetail.QtyAccepted);
                grDetailManager.SaveOrUpdate(grDetail);

                #region Create GRInvAllocDetail
                // Created lines follow the same rule as updated ones, but no existing allocations
                // are looked up, and the storage area is not checked for zero before an allocation
                // is made.
                ZENSANIAConst.LocationAdminType locationAdminType = ProdDataLogic.GetLocationAdminType(dto.StorageAreaID, entityId);
                if (locationAdminType == ZENSANIAConst.LocationAdminType.Yes)
                {
                    GRInvAllocDetail newGRInvAlloc = new GRInvAllocDetail();
                    newGRInvAlloc.GRDetail = grDetail;
                    newGRInvAlloc.BaseQtyAlloc = dto.BaseAcceptedQty;
                    newGRInvAlloc.GR = grManager.LoadById(dto.GRID);
                    newGRInvAlloc.ItemID = dto.ItemID;
                    newGRInvAlloc.LocationCode = "";
                    newGRInvAlloc.LotNo = string.IsNullOrEmpty(dto.LotNo) ? "" : dto.LotNo;
                    newGRInvAlloc.StdItemID = dto.StdItemID;
                    newGRInvAlloc.StorageAreaID = dto.StorageAreaID;
                    newGRInvAlloc.QtyAlloc = dto.QtyAccepted;
                    newGRInvAlloc.QtyCheckIned = 0;
                    newGRInvAlloc.UMCode = dto.UMCode;
                    grDetail.LineStatus = 51;
                    grDetail.GRInvAllocDetails.Add(newGRInvAlloc);
                    allocDetailManager.SaveOrUpdate(newGRInvAlloc);
                }
                else
                {
                    grDetail.LineStatus = 10;
                    grDetailManager.SaveOrUpdate(grDetail);
                }
                #endregion
            }
        }

        /// <summary>
        /// 从订单生成收获单选择明细行
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="pagingOptions"></param>
        /// <returns></returns>
        public static ZENSANIAList<GRDetailChooseItemDTO> GetGRDetailChooseItems(int orderId,
            PagingOptions pagingOptions)
        {
            // Lists order lines that still have open quantity so the user can pick which items to
            // receive. The list is paged and shows newest order lines first.
            OrderDetailManager manager = new OrderDetailManager();
            // ReceivedQty shown to the user adds the order's own ReceivedQty to the quantity
            // accepted on receipts in status 10, 20 or 40. For example, 30 plus 20 shows 50
            // received of 100 ordered.
            string nativeSql = @"select d.ItemID, d.LineNum, d.ItemCode, si.ItemName, ia.Attr1 Color, ia.Attr2 Size, d.UMCode,
d.OrderQty,
d.ReceivedQty + (case when a.QtyAccepted is null then 0 else a.QtyAccepted end) ReceivedQty";
            // Unlike the detail generator, the subquery here matches receipts by the header's
            // OrderID; lines with no open quantity are excluded.
            string fromWhereSql = @"from SD_OrderDetail d
left join (select grd1.ItemID, sum(grd1.QtyAccepted) QtyAccepted 
          from PU_GRDetail grd1 
          inner join PU_GR gr1 
          on grd1.GRID = gr1.GRID 
          and gr1.Status in (10, 20, 40) 
          and gr1.OrderID = {0} 
          group by grd1.ItemID) a on d.ItemID = a.ItemID
left join BA_StdItem si on d.StdItemID = si.StdItemID
left join BA_Item i on d.ItemID = i.ItemID
left join BA_ItemAttr ia on d.ItemID = ia.ItemID
where 
d.OrderQty - d.ReceivedQty - (case when a.QtyAccepted is null then 0 else a.QtyAccepted end) > 0
and OrderID = {0}";
            string orderBy = @"order by d.CreatedDate desc";
            // Names line up with the select columns by position; Attr1 and Attr2 of the item
            // attributes fill Color and Size.
            string[] properties = new string[] { "ItemId", "LineNum", "ItemCode", "ItemName", "Color",
                "Size", "UMCode", "OrderQty", "ReceivedQty"};
            // Select, from-where and order-by are passed separately, together with the paging
            // options, so the manager can build the paged query.
            ZENSANIAList<GRDetailChooseItemDTO> result = manager.GetByNativeSql<GRDetailChooseItemDTO>( 
                nativeSql, string.Format(fromWhereSql, orderId), orderBy, pagingOptions, properties);
            return result;
        }

        /// <summary>
        /// 根据过滤条件获取收货单明细列表
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static List<GRDetailDTO> GetGRDetailDtos(List<Filter> filters)
        {
            GRDetailManager manager = new GRDetailManager();
            // No paging options are passed, so the result holds every matching line.
            return manager.GetByCriteria(filters).Items.Select(p => GRDetailFactory.ConvertDomainToDTO(p)).ToList();
        }

        /// <summary>
        /// 根据收货单从已关联的订单生成Detail内容
        /// </summary>
        /// <param name="grId"></param>
        /// <param name="pagingOptions"></param>
        /// <returns></returns>
        public static ZENSANIAList<GRDetailFromOrderDTO> GetGRDetailFromOderDtos(int grId,
            PagingOptions pagingOptions)
        {
            // Lists a receipt's saved lines with the source order line number, order net price,
            // item code and name, and attributes Attr1 and Attr2.
            string nativeSql = @"select d.GRDetailID, d.LineNum, od.LineNum as OrderLineNum, i2.ItemCode, i.ItemName, a.Attr1, a.Attr2, d.UMCode,
d.StorageAreaID, d.IsLotControl, d.LotNo, d.NeedInspection, d.QtyOrdered, d.QtyShipped,
d.QtyReceived, d.QtyAccepted, d.QtyRejected, d.QtyBilled,
od.NetPrice, d.Price, d.Amount, d.TaxRate, d.TaxAmount, d.Comments, d.LineStatus, d.StdItemID, d.DeliveryDetailID, d.OrderID, d.OrderDetailID, d.PUOrderTypeID, d.Factor, 
d.OrderPrice, d.LocalPrice, d.BaseAcceptedQty, d.ComplaintReasonCode, d.PretaxPrice, 
d.PretaxAmount, d.LocalAmount, d.CreatedDate, d.UpdatedDate, d.CreatedUserID, 
d.UpdatedUserID, d.ItemID, d.GRID";
            string fromWhereSql = @"from PU_GRDetail d
left join SD_OrderDetail od on d.OrderDetailID = od.OrderDetailID
left join BA_StdItem i on d.StdItemID = i.StdItemID
left join BA_Item i2 on d.ItemID = i2.ItemID
left join BA_ItemAttr a on d.ItemID = a.ItemID
where GRID = {0}";
            string orderBy = @"order by d.CreatedDate desc";
            // Positions match the select list; GRDetailID fills Id, and Attr1 and Attr2 fill Color
            // and Size.
            string[] properties = new string[] { "Id", "LineNum", "OrderLineNum", "ItemCode", "ItemName",
                "Color", "Size", "UMCode", "StorageAreaID", "IsLotControl", "LotNo", "NeedInspection",
                "QtyOrdered", "QtyShipped", "QtyReceived", "QtyAccepted", "QtyRejected", "QtyBilled", "NetPrice", 
                "Price", "Amount", "TaxRate", "TaxAmount", "Comments", "LineStatus", "StdItemID", 
                "DeliveryDetailID", "OrderID", "OrderDetailID", "PUOrderTypeID", "Factor", "OrderPrice", 
                "LocalPrice", "BaseAcceptedQty", "ComplaintReasonCode", "PretaxPrice", 
                "PretaxAmount", "LocalAmount", "CreatedDate", "UpdatedDate", "CreatedUserID", 
                "UpdatedUserID", "ItemID", "GRID"
            };
            GRDetailManager manager = new GRDetailManager();
            ZENSANIAList<GRDetailFromOrderDTO> result = manager.GetByNativeSql<GRDetailFromOrderDTO>(
                nativeSql, string.Format(fromWhereSql, grId), orderBy, pagingOptions, properties);
            // BaseAcceptedQty is recomputed for each returned row from its unit and accepted
            // quantity, overriding the stored column.
            foreach (var item in result.Items)
            {
                item.BaseAcceptedQty = StdItemLogic.GetBaseQty(item.StdItemID, item.UMCode, item.QtyAccepted);
            }
            return result;
        }

        /// <summary>
        /// 根据判断条件，得到是否需要检验 Y/N
        /// </summary>
        /// <param name="stdItemId"></param>
        /// <param name="itemId"></param>
        /// <param name="entityId"></param>
        /// <param name="bgId"></param>
        /// <returns></returns>
        private static bool IsNeedInspection(int stdItemId, int itemId, int entityId, int bgId)
        {
            // Inspection is required only when two checks pass. The entity-level
            // INSPECTION_MANAGEMENT option must exist and not be "N". The item's purchase data
            // must then name an inspection group.
            DataTransferObjects.BA.OptionDTO optionDto = OptionLogic.GetSCTOptionByName("INSPECTION_MANAGEMENT", entityId, bgId, ZENSANIAConst.Option_Level.Entity);
            if (optionDto == null || optionDto.OptionValue == "N")
            {
                return false;
            }
            // Any option value other than "N" counts as enabled, including an empty one.
            ItemPurchaseData purData = ProdDataLogic.GetPurchaseDataBySCTOption(stdItemId, itemId, entityId, bgId);
            if (purData == null || purData.InspectionGroupCode == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修改工作流状态是修改收货状态
        /// </summary>
        /// <param name="grId"></param>
        /// <param name="status"></param>
        public static void UpdateGRStatus(int grId, StatusValues status)
        {
            // An id of 0 is ignored, so workflow calls without a saved receipt change nothing.
            if (grId != 0)
            {
                GRManager manager = new GRManager();
                GR gr = manager.LoadById(grId);
                gr.Status = (int)status;
                manager.Update(gr);
                // Changes are committed here, so the status update takes effect when this method
                // returns.
                manager.CommitChanges();
            }
        }

        /// <summary>
        /// 保存或更新供应商退货单
        /// </summary>
        /// <param name="grRejectDetailDtos"></param>
        public static void SaveOrUpdateGRRejectDetail(ZENSANIARecords<GRRejectDetailDTO> grRejectDetailDtos)
        {
            GRRejectDetailManager manager = new GRRejectDetailManager();
            // Deletes, updates and creates are all applied before the quantity check below runs.
            foreach (var item in grRejectDetailDtos.Deleted)
            {
                manager.Delete(GRRejectDetailFactory.ConvertDTOToDomain(item));
            }
            foreach (var item in grRejectDetailDtos.Updated)
            {
                manager.SaveOrUpdate(GRRejectDetailFactory.ConvertDTOToDomain(item));
            }
            foreach (var item in grRejectDetailDtos.Created)
            {
                manager.SaveOrUpdate(GRRejectDetailFactory.ConvertDTOToDomain(item));
            }
            // The parent line is taken from the first created record, else the first deleted, else
            // the first updated, so at least one record must be present. All records are expected
            // to share one GRDetailID.
            List<GRRejectDetailDTO> list = grRejectDetailDtos.Created.Count > 0 ?
                grRejectDetailDtos.Created : grRejectDetailDtos.Deleted.Count > 0 ?
                grRejectDetailDtos.Deleted : grRejectDetailDtos.Updated;
            int grDetailId = list[0].GRDetailID;
            // The total is summed over every reject row now stored for the line, not just the ones
            // passed in.
            List<GRRejectDetail> sumList = manager.GetByCriteria(Filter.Equal("GRDetail.Id", grDetailId)).Items.ToList();
            decimal grRejectSumQty  = 0;
            foreach (GRRejectDetail el in sumList)
            {
                grRejectSumQty = grRejectSumQty + el.QtyRejected;
            }

            GRDetailManager grDetailMgr = new GRDetailManager();
            GRDetail grDetail = grDetailMgr.GetById(grDetailId);
            decimal grDetailRejectQty = grDetail.QtyRejected;
            // Stored rejects must add up exactly to the line's QtyRejected. For example, rejects
            // of 3 and 2 match a line rejecting 5, while 3 and 1 raise
            // GRRejectCountInvalidException after the saves above have already been issued.
            if (grRejectSumQty != grDetailRejectQty)
            {
                throw new GRRejectCountInvalidException();
            }
        }

        /// <summary>
        /// 获取收货退货detail
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static ZENSANIAList<GRRejectDetailDTO> GetGRRejectDetail(PagingOptions pagingOption, List<Filter> filter)
        {
            GRRejectDetailManager manager = new GRRejectDetailManager();
            // The manager pages the query; the entities are then converted and the total record
            // count is copied so the client can page through all matching rows.
            ZENSANIAList<GRRejectDetail> result = manager.GetByCriteria(pagingOption, filter);
            ZENSANIAList<GRRejectDetailDTO> dtoList = new ZENSANIAList<GRRejectDetailDTO>();
            dtoList.Items.AddRange(result.Items.Select(p => GRRejectDetailFactory.ConvertDomainToDTO(p)));
            dtoList.TotalRecordCount = result.TotalRecordCount;
            return dtoList;
        }

        public static void IsInvAlloc(int grId)
        { 

            GRManager grMgr = new GRManager();
        }
    }
}
