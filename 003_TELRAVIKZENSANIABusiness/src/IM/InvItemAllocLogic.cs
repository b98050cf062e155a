/*
 * Lists the available stock for an item through the GetAvailableInventory stored procedure and
 * merges it with the allocation lines already saved on an inventory adjustment, transfer or
 * part-return detail. Quantities are converted into the requested unit of measure. The save path
 * takes the edited rows back, deletes allocation lines set to zero, inserts or updates the rest
 * with base-unit quantities, and marks the detail Allocated or Partial by comparing the allocated
 * total with the requested quantity. For transfers it also rebuilds the inbound allocation lines
 * and can move the line to in transit. UpdateInventory runs the UpdateInventory procedure and
 * reports whether the document ended Completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using Log4PostSharp;
using Lookups = TELRAVIK.Framework.Common.Lookups;


namespace TELRAVIK.ZENSANIA.Business.IM
{
    /// <summary>
    /// Allocation Business Logic
    /// </summary>
    public class InvItemAllocLogic
    {
        /// <summary>
        /// Get the available qty
        /// </summary>
        /// <param name="entityId"></param>
        /// <param name="stdItemId"></param>
        /// <param name="itemId"></param>
        /// <param name="storageAreaId"></param>
        /// <param name="locationCode"></param>
        /// <param name="lotNo"></param>
        /// <param name="qtyFormat"></param>
        /// <param name="umCode"></param>
        /// <returns></returns>
        public static List<ItemAvailableQtyDTO> GetAvailableQty(int entityId, int stdItemId, int itemId, int storageAreaId, string locationCode, string lotNo, string qtyFormat, string umCode, int type, int typeId)
        {
            // stdItemId and umCode are not sent to the procedure. They are applied to the returned
            // rows afterwards.
            Dictionary<string, object> sp = new Dictionary<string, object>();
            sp.Add("EntityID", entityId);
            sp.Add("ItemID", itemId);
            sp.Add("StorageAreaID", storageAreaId);
            sp.Add("LocationCode", locationCode);
            sp.Add("LotNo", lotNo);
            sp.Add("QtyFormat", qtyFormat);
            sp.Add("Type", type); // 200 = Inventory Adjustment, 201 = Inventory Transfer, 206 = PRT
            sp.Add("TypeID", typeId);

            // The helpers below treat each returned AvailableQty as a base-unit quantity: they
            // copy it into BaseQty before converting it to umCode.
            List<ItemAvailableQtyDTO> dtos = StoredProcedureHelper.Execute<ItemAvailableQtyDTO>("GetAvailableInventory", sp).Items;

            // Every row needs StdItemID because the helpers convert units with it and the save
            // methods later store it on new allocation lines.
            dtos.Each(p => p.StdItemID = stdItemId);
            /// type of stored proc would determite the alloc detail to load
            /// match on inv summary id -> decrease qty/alloc qty

            switch((Lookups.DocumentTypes)type)
            {
                // Only these three document types have a merge helper. Each helper receives typeId
                // as the id of the document detail whose allocations it loads.
                case Lookups.DocumentTypes.InventoryAdjustment:
                {
                    return GetAllocAdjustment(typeId, dtos, umCode);
                }
                case Lookups.DocumentTypes.Transfer:
                {
                    return GetAllocTransfer(typeId, dtos, umCode);
                }
                case Lookups.DocumentTypes.PartReturn:
                {
                    return GetAllocPRT(typeId, dtos, umCode);
                }
            }

            // Any other type returns an empty list, so the rows fetched from the procedure are
            // discarded.
            return new List<ItemAvailableQtyDTO>();
        }

        /// <summary>
        /// Walks the procedure rows and the saved PRT allocations side by side, matching on
        /// InvSummaryID. For example, rows for summaries 10 and 11 with saved allocations for 11
        /// and 12 give three rows: 10 with AllocatedQty 0, 11 with its saved quantity, and 12 with
        /// AvailableQty 0.
        /// </summary>
        private static List<ItemAvailableQtyDTO> GetAllocPRT(int detailId, List<ItemAvailableQtyDTO> dtos, string umCode)
        {
            List<ItemAvailableQtyDTO> list = new List<ItemAvailableQtyDTO>();

            PRTDetailManager manager = new PRTDetailManager();
            PRTDetail adjDetail = manager.LoadById(detailId);
            IList<PRTInvAllocDetail> allocs = adjDetail.PRTInvAllocDetails;

            foreach (ItemAvailableQtyDTO dto in dtos)
            {
                dto.UMCode = umCode;

                dto.BaseQty = dto.AvailableQty;
                // After this line AvailableQty is in umCode and BaseQty keeps the original
                // base-unit figure from the procedure.
                dto.AvailableQty = StdItemLogic.GetQtyFromBase(dto.StdItemID, umCode, dto.BaseQty);

                // SingleOrDefault throws if two saved allocations share an InvSummaryID, so the
                // code relies on one allocation per inventory summary. Removing the match leaves
                // only unmatched allocations for the second loop.
                PRTInvAllocDetail alloc = allocs.SingleOrDefault(p => p.InvSummaryID == dto.InvSummaryID);
                allocs.Remove(alloc);

                if (alloc != null)
                {
                    // Converting from the stored base quantity shows the allocation in the
                    // requested unit even if it was saved in a different unit.
                    dto.AllocatedQty = StdItemLogic.GetQtyFromBase(alloc.StdItemID, umCode, alloc.BaseQtyAlloc);
                }
                else
                {
                    dto.AllocatedQty = 0;
                }

                list.Add(dto);
            }

            // Allocations whose summary no longer appears among the available rows are still
            // returned, so the user can see them and clear them. AvailableQty is 0 for these rows.
            foreach (PRTInvAllocDetail alloc in allocs)
            {
                ItemAvailableQtyDTO dto = new ItemAvailableQtyDTO();
                dto.UMCode = alloc.UMCode;
                dto.LotNo = alloc.LotNo;
                dto.LocationCode = alloc.LocationCode;
                dto.AvailableQty = 0;
                // This quantity stays in the allocation's own unit and UMCode, not umCode.
                // InvSummaryID, StdItemID and BaseQty are left unset on these rows.
                dto.AllocatedQty = alloc.QtyAlloc;

                list.Add(dto);
            }

            return list;
        }

        /// <summary>
        /// Uses the same merge as GetAllocPRT, but over inventory adjustment allocation lines. Here
        /// the standard item comes from the StdItem navigation property and the base figure from
        /// BaseQty.
        /// </summary>
        private static List<ItemAvailableQtyDTO> GetAllocAdjustment(int detailId, List<ItemAvailableQtyDTO> dtos, string umCode)
        {
            List<ItemAvailableQtyDTO> list = new List<ItemAvailableQtyDTO>();

            InvAdjustmentDetailManager manager = new InvAdjustmentDetailManager();
            InvAdjustmentDetail adjDetail = manager.LoadById(detailId);
            IList<InvAdjustmentAllocDetail> allocs = adjDetail.InvAdjustmentAllocDetails;

            foreach (ItemAvailableQtyDTO dto in dtos)
            {
                dto.UMCode = umCode;

                dto.BaseQty = dto.AvailableQty;
                dto.AvailableQty = StdItemLogic.GetQtyFromBase(dto.StdItemID, umCode, dto.BaseQty);

                InvAdjustmentAllocDetail alloc = allocs.SingleOrDefault(p => p.InvSummaryID == dto.InvSummaryID);
                allocs.Remove(alloc);

                if (alloc != null)
                {
                    // The saved base quantity is converted into umCode, as in the PRT merge.
                    dto.AllocatedQty = StdItemLogic.GetQtyFromBase(alloc.StdItem.Id, umCode, alloc.BaseQty);
                }
                else
                {
                    dto.AllocatedQty = 0;
                }

                list.Add(dto);
            }

            foreach (InvAdjustmentAllocDetail alloc in allocs)
            {
                ItemAvailableQtyDTO dto = new ItemAvailableQtyDTO();
                dto.UMCode = alloc.UMCode;
                dto.LotNo = alloc.LotNo;
                dto.LocationCode = alloc.LocationCode;
                dto.AvailableQty = 0;
                // Shown in the allocation's own unit without conversion, as in the PRT merge.
                dto.AllocatedQty = alloc.Qty;

                list.Add(dto);
            }

            return list;
        }

        /// <summary>
        /// Uses the same merge again, over the outbound (transfer-out) allocation lines of a
        /// transfer detail. Inbound allocation lines are not shown.
        /// </summary>
        private static List<ItemAvailableQtyDTO> GetAllocTransfer(int detailId, List<ItemAvailableQtyDTO> dtos, string umCode)
        {
            List<ItemAvailableQtyDTO> list = new List<ItemAvailableQtyDTO>();

            InvTransferDetailManager manager = new InvTransferDetailManager();
            InvTransferDetail adjDetail = manager.LoadById(detailId);
            IList<InvTransferOutAllocDetail> allocs = adjDetail.InvTransferDetailInvTransferOutAllocDetails;

            foreach (ItemAvailableQtyDTO dto in dtos)
            {
                dto.UMCode = umCode;

                dto.BaseQty = dto.AvailableQty;
                dto.AvailableQty = StdItemLogic.GetQtyFromBase(dto.StdItemID, umCode, dto.BaseQty);

                // This also throws if two outbound lines share an InvSummaryID.
                InvTransferOutAllocDetail alloc = allocs.SingleOrDefault(p => p.InvSummaryID == dto.InvSummaryID);
                allocs.Remove(alloc);

                if (alloc != null)
                {
                    dto.AllocatedQty = StdItemLogic.GetQtyFromBase(alloc.StdItem.Id, umCode, alloc.BaseQty);
                }
                else
                {
                    dto.AllocatedQty = 0;
                }

                list.Add(dto);
            }

            foreach (InvTransferOutAllocDetail alloc in allocs)
            {
                ItemAvailableQtyDTO dto = new ItemAvailableQtyDTO();
                dto.UMCode = alloc.UMCode;
                dto.LotNo = alloc.LotNo;
                dto.LocationCode = alloc.LocationCode;
                dto.AvailableQty = 0;
                // Unconverted, in the line's own UMCode.
                dto.AllocatedQty = alloc.Qty;

                list.Add(dto);
            }

            return list;
        }

        /// <summary>
        /// Save Base Unit qty
        /// </summary>
        /// <param name="detailId"></param>
        /// <param name="updatedDtos"></param>
        public static void SaveAllocQty(int documentType, int detailId, List<ItemAvailableQtyDTO> updatedDtos)
        {
            // detailId is the document detail id, as in GetAvailableQty. Any other document type
            // does nothing and saves nothing.
            switch ((Lookups.DocumentTypes)documentType)
            {
                case Lookups.DocumentTypes.InventoryAdjustment:
                    {
                        AllocAdjustment(detailId, updatedDtos);
                        break;
                    }
                case Lookups.DocumentTypes.Transfer:
                    {
                        AllocTransfer(detailId, updatedDtos);
                        break;
                    }
                case Lookups.DocumentTypes.PartReturn:
                    {
                        AllocPRT(detailId, updatedDtos);
                        break;
                    }
            }
        }

        /// <summary>
        /// Save PRT allocations
        /// </summary>
        /// <param name="detailId"></param>
        /// <param name="updatedDtos"></param>
        private static void AllocPRT(int detailId, List<ItemAvailableQtyDTO> updatedDtos)
        {
            // Applies the edited rows to the PRT detail's allocation lines and then recomputes the
            // detail's line status.
            PRTDetailManager manager = new PRTDetailManager();
            PRTInvAllocDetailManager allocManager = new PRTInvAllocDetailManager();
            PRTDetail adjDetail = manager.LoadById(detailId);
            // This list is kept in step with every delete and insert below, so the status check at
            // the end sums exactly what remains saved.
            IList<PRTInvAllocDetail> allocs = allocManager.GetByPRTDetailID(detailId);

            /// if the qty is 0, remove all line
            updatedDtos.Where(p => p.AllocatedQty == 0)
                .Join(allocs, p => p.InvSummaryID, p => p.InvSummaryID, (dto, alloc) => new { dto, alloc })
                .ToList().Each(p =>
                {
                    // Only zero rows with a saved allocation for the same InvSummaryID are
                    // deleted. Zero rows without one need nothing done.
                    allocs.Remove(p.alloc);
                    allocManager.Delete(p.alloc);
                });

            // Rows with a positive quantity are upserted. Rows below zero are neither deleted nor
            // saved.
            foreach (ItemAvailableQtyDTO dto in updatedDtos.Where(p => p.AllocatedQty > 0))
            {
                // tempList is the same list object as allocs, so additions made in earlier
                // iterations are visible to this lookup.
                IList<PRTInvAllocDetail> tempList = allocs;
                // If this throws because of duplicate InvSummaryIDs, allocations handled earlier
                // in this call are already saved.
                PRTInvAllocDetail alloc = tempList.SingleOrDefault(p => p.InvSummaryID == dto.InvSummaryID);

                if (alloc == null)
                {
                    alloc = new PRTInvAllocDetail()
                    {
                        PRT = adjDetail.PRT,
                        PRTDetail = adjDetail,
                        InvSummaryID = dto.InvSummaryID,
                        ItemID = dto.ItemID,
                        LocationCode = dto.LocationCode,
                        LotNo = dto.LotNo,
                        StdItemID = dto.StdItemID,
                        StorageAreaID = dto.StorageAreaID,
                    };
                    alloc.UMCode = dto.UMCode;
                    alloc.QtyAlloc = dto.AllocatedQty;
                    // The base-unit figure is derived from the row's own UMCode. It is recomputed
                    // on every save, so it always matches the entered quantity.
                    alloc.BaseQtyAlloc = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.AllocatedQty);

                    allocManager.Save(alloc);
                    // The new line is added to the list so the status total below includes it.
                    allocs.Add(alloc);
                }
                else
                {
                    alloc.UMCode = dto.UMCode;
                    alloc.QtyAlloc = dto.AllocatedQty;
                    alloc.BaseQtyAlloc = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.AllocatedQty);

                    allocManager.Update(alloc);
                }
            }

            /// check if qty is allocated based on qty - qty alloc. if alloc then update allocated
            if (adjDetail.QtyReturn <= allocs.Sum(p => p.QtyAlloc))
            {
                // The total adds QtyAlloc values in each line's own unit. For example, QtyReturn
                // 10 with lines of 6 and 4 gives Allocated, and 6 alone gives Partial. With no
                // lines left the total is 0, so the line is Allocated only if QtyReturn is 0 or
                // less.
                adjDetail.LineStatus = (int)Lookups.LineStatus.Allocated;
            }
            else
            {
                adjDetail.LineStatus = (int)Lookups.LineStatus.Partial;
            }
            // The status is saved even when no allocation changed.
            manager.Update(adjDetail);
        }

        /// <summary>
        /// Follows the same steps as AllocPRT. New lines reference loaded Item, StdItem and
        /// StorageArea entities rather than raw ids, so each insert costs three extra loads.
        /// </summary>
        private static void AllocAdjustment(int detailId, List<ItemAvailableQtyDTO> updatedDtos)
        {
            StorageAreaManager storageManager = new StorageAreaManager();
            ItemManager itemManager = new ItemManager();
            StdItemManager stdItemManager = new StdItemManager();
            InvAdjustmentDetailManager manager = new InvAdjustmentDetailManager();
            InvAdjustmentAllocDetailManager allocManager = new InvAdjustmentAllocDetailManager();
            InvAdjustmentDetail adjDetail = manager.LoadById(detailId);
            // This list is the running set used for the status total at the end.
            IList<InvAdjustmentAllocDetail> allocs = allocManager.GetByInvAdjustmentDetailID(detailId);

            /// if the qty is 0, remove all line
            updatedDtos.Where(p => p.AllocatedQty == 0)
                .Join(allocs, p => p.InvSummaryID, p => p.InvSummaryID, (dto, alloc) => new { dto, alloc })
                .ToList().Each(p =>
                {
                    allocs.Remove(p.alloc);
                    // Zero rows are matched to saved lines by InvSummaryID. Unmatched zero rows
                    // are ignored.
                    allocManager.Delete(p.alloc);
                });

            foreach (ItemAvailableQtyDTO dto in updatedDtos.Where(p => p.AllocatedQty > 0))
            {
                IList<InvAdjustmentAllocDetail> tempList = allocs;
                // This throws if two saved lines share the summary id.
                InvAdjustmentAllocDetail alloc = tempList.SingleOrDefault(p => p.InvSummaryID == dto.InvSummaryID);

                if (alloc == null)
                {
                    alloc = new InvAdjustmentAllocDetail()
                    {
                        InvAdjustment = adjDetail.InvAdjustment,
                        InvAdjustmentDetail = adjDetail,
                        InvSummaryID = dto.InvSummaryID,
                        Item = itemManager.LoadById(dto.ItemID),
                        LocationCode = dto.LocationCode,
                        LotNo = dto.LotNo,
                        StdItem = stdItemManager.LoadById(dto.StdItemID),
                        StorageArea = storageManager.LoadById(dto.StorageAreaID),
                    };
                    alloc.UMCode = dto.UMCode;
                    alloc.Qty = dto.AllocatedQty;
                    // The base quantity is computed from the row's unit so that later reads can
                    // convert it into any unit.
                    alloc.BaseQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.AllocatedQty);

                    allocManager.Save(alloc);
                    // The new line is added so the total below counts it.
                    allocs.Add(alloc);
                }
                else
                {
                    alloc.UMCode = dto.UMCode;
                    alloc.Qty = dto.AllocatedQty;
                    alloc.BaseQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.AllocatedQty);

                    allocManager.Update(alloc);
                }
            }

            /// check if qty is allocated based on qty - qty alloc. if alloc then update allocated
            if (adjDetail.Qty <= allocs.Sum(p => p.Qty))
            {
                // Qty is compared with the sum of the lines' Qty in their own units. A detail with
                // no lines stays Partial unless its Qty is 0 or less.
                adjDetail.LineStatus = (int)Lookups.LineStatus.Allocated;
            }
            else
            {
                adjDetail.LineStatus = (int)Lookups.LineStatus.Partial;
            }
            manager.Update(adjDetail);
        }
        /// <summary>
        /// Upserts the outbound lines like the other save methods and sets Allocated or Partial. It
        /// then deletes every inbound line of the detail and, when the conditions below hold,
        /// recreates them from the outbound lines and marks the detail in transit.
        /// </summary>
        private static void AllocTransfer(int detailId, List<ItemAvailableQtyDTO> updatedDtos)
        {
            StorageAreaManager storageManager = new StorageAreaManager();
            ItemManager itemManager = new ItemManager();
            StdItemManager stdItemManager = new StdItemManager();
            InvTransferOutAllocDetailManager outAllocManager = new InvTransferOutAllocDetailManager();
            IList<InvTransferOutAllocDetail> outAllocs = outAllocManager.GetByInvTransferDetailID(detailId);

            /// if the qty is 0, remove all line
            updatedDtos.Where(p => p.AllocatedQty == 0)
                .Join(outAllocs, p => p.InvSummaryID, p => p.InvSummaryID, (dto, alloc) => new { dto, alloc })
                .ToList().Each(p =>
            {
                outAllocs.Remove(p.alloc);
                // Outbound lines are deleted by Id here, not by entity as in the other two save
                // methods.
                outAllocManager.Delete(p.alloc.Id);
            });

            InvTransferDetailManager manager = new InvTransferDetailManager();
            // The detail is loaded only after the deletions. The new outbound lines reference it
            // and its InvTransfer header.
            InvTransferDetail transferDetail = manager.LoadById(detailId);
            foreach (ItemAvailableQtyDTO dto in updatedDtos.Where(p => p.AllocatedQty > 0))
            {
                IList<InvTransferOutAllocDetail> tempList = outAllocs;
                // This throws if two outbound lines share an InvSummaryID.
                InvTransferOutAllocDetail outAlloc = tempList.SingleOrDefault(p => p.InvSummaryID == dto.InvSummaryID);

                if (outAlloc == null)
                {
                    outAlloc = new InvTransferOutAllocDetail()
                    {
                        InvTransfer = transferDetail.InvTransfer,
                        InvTransferDetail = transferDetail,
                        InvSummaryID = dto.InvSummaryID,
                        Item = itemManager.LoadById(dto.ItemID),
                        LocationCode = dto.LocationCode,
                        LotNo = dto.LotNo,
                        StdItem = stdItemManager.LoadById(dto.StdItemID),
                        StorageArea = storageManager.LoadById(dto.StorageAreaID),
                    };
                    outAlloc.UMCode = dto.UMCode;
                    outAlloc.Qty = dto.AllocatedQty;
                    outAlloc.BaseQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.AllocatedQty);
                    // The line joins the running list before it is saved, so the total below and
                    // the inbound copies both include it.
                    outAllocs.Add(outAlloc);

                    outAllocManager.Save(outAlloc);
                }
                else
                {
                    outAlloc.UMCode = dto.UMCode;
                    outAlloc.Qty = dto.AllocatedQty;
                    outAlloc.BaseQty = StdItemLogic.GetBaseQty(dto.StdItemID, dto.UMCode, dto.AllocatedQty);

                    outAllocManager.Update(outAlloc);
                }
            }

            /// check if qty is allocated based on qty - qty alloc. if alloc then update allocated
            if (transferDetail.Qty <= outAllocs.Sum(p => p.Qty))
            {
                // The outbound Qty values are summed in their own units and compared with the
                // transfer quantity requested.
                transferDetail.LineStatus = (int)Lookups.LineStatus.Allocated;
            }
            else
            {
                transferDetail.LineStatus = (int)Lookups.LineStatus.Partial;
            }

            InvTransferInAllocDetailManager inAllocManager = new InvTransferInAllocDetailManager();
            IList<InvTransferInAllocDetail> inAllocs = inAllocManager.GetByInvTransferDetailID(detailId);
            // Inbound lines are always cleared here. They stay empty unless one of the branches
            // below rebuilds them, so a Partial or batch transfer keeps no inbound allocation.
            inAllocs.Each(p => inAllocManager.Delete(p.Id));

            /// if outbound qty allocated == qty requested, then allocation in transit
            /// if the inbound is not a batch control direct move
            if (transferDetail.InvTransfer.MMTypeCode != (int)Lookups.MovementTypeCodes.Batch && transferDetail.LineStatus == (int)Lookups.LineStatus.Allocated)
            {
                // This branch runs only for a non-batch transfer whose outbound side is fully
                // allocated. Inbound lines are built only when the destination storage area's
                // admin type is the enum's zero value.
                ZENSANIAConst.LocationAdminType locationAdminType = ProdDataLogic.GetLocationAdminType(transferDetail.InvTransfer.ToStorageArea.Id, transferDetail.InvTransfer.Entity.Id);
                if (locationAdminType == 0)
                {
                    /// "GetIsLotControl" in the context of a SourceEntityScope, or a BGScope
                    bool sourceIsLotControlled = ProdDataLogic.GetIsLotControl(transferDetail.Item.Id, transferDetail.StdItem.Id, transferDetail.InvTransfer.FromEntity.Id, transferDetail.InvTransfer.Entity.BGEntity.Id);
                    // Lot control is checked once for the source entity and once for the
                    // destination entity, both with the document entity's BGEntity.
                    bool destinationIsLotControlled = ProdDataLogic.GetIsLotControl(transferDetail.Item.Id, transferDetail.StdItem.Id, transferDetail.InvTransfer.ToEntity.Id, transferDetail.InvTransfer.Entity.BGEntity.Id);

                    /// 1) if destination is SI
                    /// && Item is not lot controlled
                    /// -> create In-T allocation on the fly
                    if (!destinationIsLotControlled)
                    {
                        // If the destination does not track lots, each outbound line is copied
                        // inbound with an empty LotNo and InvSummaryID 0. The in-memory copies are
                        // enumerated only once, by the Each call below.
                        IEnumerable<InvTransferInAllocDetail> list = outAllocs.Select(p => new InvTransferInAllocDetail()
                        {
                            BaseQty = p.BaseQty,
                            InvSummaryID = 0,
                            InvTransfer = p.InvTransfer,
                            InvTransferDetail = p.InvTransferDetail,
                            Item = p.Item,
                            LocationCode = p.LocationCode,
                            LotNo = string.Empty,
                            Qty = p.Qty,
                            StdItem = p.StdItem,
                            StorageArea = p.StorageArea,
                            UMCode = p.UMCode,
                        });
                        list.Each(p =>
                        {
                            inAllocs.Add(p);
                            inAllocManager.Save(p);
                        });

                        // InTransit replaces Allocated.
                        transferDetail.LineStatus = (int)Lookups.LineStatus.InTransit;
                    }

                    /// 2) if destination is LC
                    /// && Item is lot controlled
                    /// -> create In-T allocation on the fly
                    if (sourceIsLotControlled)
                    {
                        // The two branches exclude each other, because this one needs the
                        // destination to track lots. When the source does not track lots and the
                        // destination does, no inbound lines are created and the status stays
                        // Allocated.
                        if (destinationIsLotControlled)
                        {
                            // Lot-tracked copies keep each outbound line's LotNo, so the lot moves
                            // with the stock.
                            IEnumerable<InvTransferInAllocDetail> list = outAllocs.Select(p => new InvTransferInAllocDetail()
                            {
                                BaseQty = p.BaseQty,
                                InvSummaryID = 0,
                                InvTransfer = p.InvTransfer,
                                InvTransferDetail = p.InvTransferDetail,
                                Item = p.Item,
                                LocationCode = p.LocationCode,
                                LotNo = p.LotNo,
                                Qty = p.Qty,
                                StdItem = p.StdItem,
                                StorageArea = p.StorageArea,
                                UMCode = p.UMCode,
                            });
                            list.Each(p =>
                            {
                                inAllocs.Add(p);
                                inAllocManager.Save(p);
                            });

                            // The status moves to in transit, as in the first branch.
                            transferDetail.LineStatus = (int)Lookups.LineStatus.InTransit;
                        }
                    }
                }
            }
            // This saves whichever status was reached: Partial, Allocated or InTransit.
            manager.Update(transferDetail);
        }

        /// <summary>
        /// Runs the UpdateInventory procedure for a document. It returns true only when the
        /// reloaded document header has Completed status.
        /// </summary>
        public static bool UpdateInventory(int Type, int TypeID, int UserID)
        {
            Dictionary<string, object> Parameter = new Dictionary<string, object>();
            Parameter.Add("Type", Type);
            Parameter.Add("TypeID", TypeID);
            Parameter.Add("UserID", UserID);

            try
            {
                StoredProcedureHelper.ExecuteReturnValue("UpdateInventory", Parameter);
            }
            catch (Exception)
            {
                // Any exception from the procedure is returned as false and not rethrown.
                return false;
            }

            // The procedure's return value is ignored. Success is judged by reloading the header
            // after the procedure has run.
            switch ((Lookups.DocumentTypes)Type)
            {
                
                case Lookups.DocumentTypes.InventoryAdjustment:
                {
                    InvAdjustmentManager manager = new InvAdjustmentManager();
                    InvAdjustment adj = manager.LoadById(TypeID);
                    // Adjustments load with LoadById, while transfers and GR use GetById.
                    return adj.Status == Convert.ToInt32(Lookups.StatusValues.Completed);
                }
                case Lookups.DocumentTypes.Transfer:
                {
                    InvTransferManager manager = new InvTransferManager();
                    InvTransfer IT = manager.GetById(TypeID);
                    return IT.Status == Convert.ToInt32(Lookups.StatusValues.Completed);
                }
                case Lookups.DocumentTypes.GR:
                {
                    GRManager manager = new GRManager();
                    GR gr = manager.GetById(TypeID);
                    return gr.Status == Convert.ToInt32(Lookups.StatusValues.Completed);
                }
                default:
                    // Any other type returns false even though the procedure has already run for
                    // it.
                    return false;
            }
        }
    }
}
