/*
 * Static business-layer operations for inventory transfers: paged or unpaged listing of transfer
 * headers and detail lines, loading one transfer, saving a header together with its added, changed
 * and removed lines, allocating stock out and in, status and removal updates, and upkeep of
 * allocation priorities. No state is shared between calls; each method creates its own manager
 * objects and converts between domain objects and DTOs through the factory classes. Allocation
 * runs in stages: SaveInvTransfer clears the allocation records of any line whose quantity, unit
 * or lot changed. AllocateTransferOut hands the transfer to a stored procedure. AllocateTransferIn
 * acts only on lines that already carry TRANSFER_OUT status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.IM;
using TELRAVIK.ZENSANIA.Business.BA.PDM;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.Framework.Common.Utility;
using static TELRAVIK.Framework.Common.ZENSANIAConst;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.Business.IM
{
    /// <summary>
    /// Has no fields or instance members, so every method can be called independently from any
    /// thread without setup.
    /// </summary>
    public class InvTransferLogic
    {
        /// <summary>
        /// A PageSize of zero means no paging: every match is returned, and TotalRecordCount is
        /// then just the number of items returned.
        /// </summary>
        public static ZENSANIAList<InvTransferDTO> GetInvTransferSummary(PagingOptions pageOptions, List<Filter> filters)
        {
            InvTransferManager manager = new InvTransferManager();
            ZENSANIAList<InvTransferDTO> toDapperDTOs = new ZENSANIAList<InvTransferDTO>();
            // Example: PageSize 20 with 95 matching rows gives at most 20 items but
            // TotalRecordCount 95, taken from the manager, so a client can work out that there are
            // 5 pages.
            if (pageOptions.PageSize != 0)
            {
                ZENSANIAList<InvTransfer> tDomains = manager.GetByCriteria(pageOptions, filters);
                toDapperDTOs.Items = tDomains.Items.Select(p =>
                {
                    return InvTransferFactory.ConvertDomainToDTO(p);
                }).ToList();
                toDapperDTOs.TotalRecordCount = tDomains.TotalRecordCount;
            }
            else
            {
                toDapperDTOs.Items = manager.GetByCriteria(filters).Items.Select(p =>
                {
                    return InvTransferFactory.ConvertDomainToDTO(p);
                }).ToList();
                toDapperDTOs.TotalRecordCount = toDapperDTOs.Items.Count;
            }
            return toDapperDTOs;
        }

        /// <summary>
        /// Follows the same paging rule as GetInvTransferSummary, but for detail lines and their
        /// factory.
        /// </summary>
        public static ZENSANIAList<InvTransferDetailDTO> GetInvTransferDetailSummary(PagingOptions pageOptions, List<Filter> filters)
        {
            InvTransferDetailManager manager = new InvTransferDetailManager();
            ZENSANIAList<InvTransferDetailDTO> toDapperDTOs = new ZENSANIAList<InvTransferDetailDTO>();
            if (pageOptions.PageSize != 0)
            {
                ZENSANIAList<InvTransferDetail> tDomains = manager.GetByCriteria(pageOptions, filters);
                toDapperDTOs.Items = tDomains.Items.Select(p =>
                {
                    return InvTransferDetailFactory.ConvertDomainToDTO(p);
                }).ToList();
                toDapperDTOs.TotalRecordCount = tDomains.TotalRecordCount;
            }
            else
            {
                toDapperDTOs.Items = manager.GetByCriteria(filters).Items.Select(p =>
                {
                    return InvTransferDetailFactory.ConvertDomainToDTO(p);
                }).ToList();
                toDapperDTOs.TotalRecordCount = toDapperDTOs.Items.Count;
            }
            return toDapperDTOs;

        }


        /// <summary>
        /// The max line number comes from a separate manager query rather than from the converted
        /// details, and is stored on the DTO as MaxLineNo.
        /// </summary>
        public static InvTransferDTO GetInvTransferById(int id)
        {
            InvTransferManager manager = new InvTransferManager();
            InvTransfer transfer = manager.GetById(id);
            InvTransferDTO dtoTransfer = InvTransferFactory.ConvertDomainToDTO(transfer, true);
            int maxLineNo = manager.GetMaxLineNumberById(id);
            dtoTransfer.MaxLineNo = maxLineNo;
            return dtoTransfer;
        }

        /// <summary>
        /// Returns the header id read from the domain object after SaveOrUpdate. Deleted lines are
        /// removed by id before the header is saved. Updated and created lines are attached to the
        /// header's detail collection so they are written by that single SaveOrUpdate call.
        /// </summary>
        public static int SaveInvTransfer(InvTransferDTO dto)
        {
            InvTransferManager manager = new InvTransferManager();
            InvTransferDetailManager invTransferDetailManager = new InvTransferDetailManager();

            InvTransfer domain = InvTransferFactory.ConvertDTOToDomain(dto);
            //基于自动生成FlowCode的编码规则,实现自动生成FlowCode的逻辑代码
            if (dto.Id == 0 && dto.isAuto.Equals("Y"))
            {
                // A code is generated only for a new header (Id 0) with isAuto "Y". The arguments
                // are the table, the column, the entity, the current UI culture name and the
                // MMTypeCode as text.
                domain.InvTransferCode = UtilityLogic.GenerateFlexCode("IM_InvTransfer", "InvTransferCode", dto.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, dto.MMTypeCode.ToString());
            }
            if (dto.InvTransferDetail != null)
            {
                // Deleted DTOs are converted only to obtain their ids; no other field of them is
                // used.
                if (dto.InvTransferDetail.Deleted.Count > 0)
                {
                    //删除的对象通过dto获得后删除
                    List<InvTransferDetail> detailToDelete = dto.InvTransferDetail.Deleted.Select<InvTransferDetailDTO, InvTransferDetail>(p =>
                    {
                        return InvTransferDetailFactory.ConvertDTOToDomain(p);
                    }).ToList<InvTransferDetail>();

                    invTransferDetailManager.Delete(detailToDelete.Select(p => p.Id));

                }

                if (dto.InvTransferDetail.Updated.Count > 0)
                {
                    foreach (InvTransferDetailDTO detailDTO in dto.InvTransferDetail.Updated)
                    {
                        // The stored row is read before the incoming values replace it, so that
                        // quantity, unit and lot can be compared against what was allocated.
                        InvTransferDetail dbInvTransferDetail = new InvTransferDetailManager().GetById(detailDTO.Id);
                        decimal dbQty = dbInvTransferDetail.Qty;
                        string dbUMCode = dbInvTransferDetail.UMCode;
                        string dbLotNo = dbInvTransferDetail.LotNo;

                        InvTransferDetail tempDetail = InvTransferDetailFactory.ConvertDTOToDomain(detailDTO);
                        // BaseQty is recomputed from the standard item, unit and quantity on every
                        // updated line, whether or not anything changed.
                        tempDetail.BaseQty = StdItemLogic.GetBaseQty(detailDTO.StdItemID, detailDTO.UMCode, detailDTO.Qty);
                        // Any change in quantity, unit or lot invalidates the existing allocation.
                        // Example: stored Qty 10 and incoming Qty 8 deletes the line's out and in
                        // allocation records and resets it to UNALLOCATED. If only another field
                        // changed, the allocations stay and the line keeps the status carried by
                        // the DTO.
                        if (dbQty != tempDetail.Qty || dbUMCode != tempDetail.UMCode || dbLotNo != tempDetail.LotNo)
                        {
                            RemoveInvTransferAllocDetail(tempDetail.Id);
                            tempDetail.LineStatus = (int)ZENSANIAConst.OrderLineStatusCode.UNALLOCATED;
                        }
                        // Setting the back-reference ties each line to this header when the header
                        // is saved.
                        tempDetail.InvTransfer = domain;
                        domain.InvTransferDetails.Add(tempDetail);
                    }
                }

                if (dto.InvTransferDetail.Created.Count > 0)
                {
                    List<InvTransferDetail> invTransferDetails = dto.InvTransferDetail.Created.Select<InvTransferDetailDTO, InvTransferDetail>(p =>
                    {
                        // BaseQty is written onto the caller's DTO before conversion, so the
                        // converted domain line carries it and the incoming DTO is changed as
                        // well.
                        p.BaseQty = StdItemLogic.GetBaseQty(p.StdItemID, p.UMCode, p.Qty);
                        return InvTransferDetailFactory.ConvertDTOToDomain(p);
                    }).ToList();

                    foreach (InvTransferDetail item in invTransferDetails)
                    {
                        item.InvTransfer = domain;
                        domain.InvTransferDetails.Add(item);
                    }
                }
            }
            manager.SaveOrUpdate(domain);
            return domain.Id;
        }

        /// <summary>
        /// The stored procedure AllocateTransferItem does the actual allocation. It receives the
        /// transfer id, a quantity format string and the id of the user who created the transfer.
        /// </summary>
        public static void AllocateTransferOut(int invTransferId)
        {
            try
            {
                InvTransferManager manager = new InvTransferManager();
                InvTransfer invTransfer = manager.GetById(invTransferId);
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("InvTransferID", invTransfer.Id);
                parameters.Add("QtyFormat", "#.##");
                parameters.Add("UserID", invTransfer.CreatedUser.Id);
                StoredProcedureHelper.ExecuteReturnValue("AllocateTransferItem", parameters);
            }
            catch
            {
                throw new InsufficientInventoryException();
            }
        }
        /// <summary>
        /// Builds inbound allocation records for the destination only when MMTypeCode is not 60 and
        /// the destination storage area is of type NotUseLocation. For any other case the method
        /// returns without changing anything.
        /// </summary>
        public static void AllocateTransferIn(int invTransferId)
        {
            InvTransferManager manager = new InvTransferManager();
            InvTransfer invTransfer = manager.GetById(invTransferId);
            if (invTransfer.MMTypeCode != 60)
            {
                // The lookup uses the destination storage area and entity (ToStorageArea,
                // ToEntity), even though the variable is named fromLocationAdminType.
                LocationAdminType fromLocationAdminType = ProdDataLogic.GetLocationAdminType(invTransfer.ToStorageArea.Id, invTransfer.ToEntity.Id);
                if (fromLocationAdminType == ZENSANIAConst.LocationAdminType.NotUseLocation)
                {

                    // The transfer is loaded a second time by the same id, and its detail lines
                    // are taken from this copy.
                    InvTransfer data = new InvTransferManager().GetById(invTransfer.Id);

                    foreach (InvTransferDetail invTransferDetail in data.InvTransferDetails)
                    {
                        // Lines at any other status are skipped, so repeated calls touch only
                        // lines still waiting to be received.
                        if (invTransferDetail.LineStatus == (int)ZENSANIAConst.OrderLineStatusCode.TRANSFER_OUT)
                        {
                            InvTransferInAllocDetailManager inAllocDetailManager = new InvTransferInAllocDetailManager();
                            InvTransferDetailManager invTransferDetailManager = new InvTransferDetailManager();
                            // Lot control is checked separately for the source entity and the
                            // destination entity, both under the business group of the transfer's
                            // own entity.
                            bool isFromLotControl = ProdDataLogic.GetIsLotControl(invTransferDetail.Item.Id, invTransferDetail.StdItem.Id, invTransfer.FromEntity.Id, invTransfer.Entity.BGEntity.Id);
                            bool isToLotControl = ProdDataLogic.GetIsLotControl(invTransferDetail.Item.Id, invTransferDetail.StdItem.Id, invTransfer.ToEntity.Id, invTransfer.Entity.BGEntity.Id);
                            // Destination without lot control: the line's old inbound records are
                            // deleted and one record covering the whole line quantity is created,
                            // with an empty lot and location. If the destination is lot-controlled
                            // but the source is not, neither branch runs and the line stays at
                            // TRANSFER_OUT.
                            if (!isToLotControl)
                            {
                                IList<InvTransferInAllocDetail> allocDetails = inAllocDetailManager.GetByInvTransferDetailID(invTransferDetail.Id);
                                allocDetails.Each(p =>
                                {
                                    inAllocDetailManager.Delete(p.Id);
                                });
                                InvTransferInAllocDetail allocDetail = new InvTransferInAllocDetail();
                                allocDetail.InvTransfer = invTransferDetail.InvTransfer;
                                allocDetail.InvTransferDetail = invTransferDetail;
                                allocDetail.StdItem = invTransferDetail.StdItem;
                                allocDetail.Item = invTransferDetail.Item;
                                // InvSummaryID 0 and the empty location and lot codes below mean
                                // the inbound record points to no summary row, location or lot.
                                allocDetail.InvSummaryID = 0;
                                allocDetail.StorageArea = invTransferDetail.InvTransfer.ToStorageArea;
                                allocDetail.UMCode = invTransferDetail.UMCode;
                                allocDetail.Qty = invTransferDetail.Qty;
                                allocDetail.BaseQty=invTransferDetail.BaseQty;
                                allocDetail.LocationCode = "";
                                allocDetail.LotNo = "";
                                inAllocDetailManager.SaveOrUpdate(allocDetail);

                                // Marking the line TRANSFER_IN after its records are saved keeps
                                // the status check above from processing it again.
                                invTransferDetail.LineStatus = (int)ZENSANIAConst.OrderLineStatusCode.TRANSFER_IN;
                                invTransferDetailManager.SaveOrUpdate(invTransferDetail);
                            }
                            else if (isFromLotControl)
                            {
                                // Both sides lot-controlled: the old inbound records are replaced
                                // by one record per outbound allocation, copying its lot, quantity
                                // and base quantity. Example: outbound lot A 4 and lot B 6 give
                                // inbound records A 4 and B 6.
                                IList<InvTransferInAllocDetail> allocDetails = inAllocDetailManager.GetByInvTransferDetailID(invTransferDetail.Id);
                                allocDetails.Each(p =>
                                {
                                    inAllocDetailManager.Delete(p.Id);
                                });
                                foreach (InvTransferOutAllocDetail outAllocDetail in invTransferDetail.InvTransferDetailInvTransferOutAllocDetails)
                                {
                                    InvTransferInAllocDetail allocDetail = new InvTransferInAllocDetail();
                                    allocDetail.InvTransfer = invTransferDetail.InvTransfer;
                                    allocDetail.InvTransferDetail = invTransferDetail;
                                    allocDetail.StdItem = invTransferDetail.StdItem;
                                    allocDetail.Item = invTransferDetail.Item;
                                    allocDetail.InvSummaryID = 0;
                                    allocDetail.StorageArea = invTransferDetail.InvTransfer.ToStorageArea;
                                    allocDetail.UMCode = invTransferDetail.UMCode;
                                    allocDetail.LotNo = outAllocDetail.LotNo;
                                    allocDetail.Qty = outAllocDetail.Qty;
                                    allocDetail.BaseQty = outAllocDetail.BaseQty;
                                    allocDetail.LocationCode = "";
                                    inAllocDetailManager.SaveOrUpdate(allocDetail);
                                }

                                invTransferDetail.LineStatus = (int)ZENSANIAConst.OrderLineStatusCode.TRANSFER_IN;
                                invTransferDetailManager.SaveOrUpdate(invTransferDetail);
                            }

                        }
                    }


                }
            }
        }

        /// <summary>
        /// Deletes the headers with the given ids in a single manager call.
        /// </summary>
        public static void RemoveInvTransfer(List<int> ids)
        {
            InvTransferManager manager = new InvTransferManager();
            manager.Delete(ids);
        }

        /// <summary>
        /// Loads the header, overwrites only Status with the enum's integer value, and writes it
        /// back with Update.
        /// </summary>
        public static void UpdateTransferStatus(int id, StatusValues status)
        {
            InvTransferManager manager = new InvTransferManager();
            InvTransfer transfer = manager.GetById(id);
            transfer.Status = (int)status;
            manager.Update(transfer);
        }

        /// <summary>
        /// Fetches the allocation priorities for one entity through a dedicated manager query and
        /// converts each one to a DTO.
        /// </summary>
        public static List<InvAllocPriorityDTO> GetInvAllocPrioritys(int entityId)
        {
            InvAllocPriorityManager invAllocPriorityManager = new InvAllocPriorityManager();
            ZENSANIAList<InvAllocPriority> priorityDTOs = new ZENSANIAList<InvAllocPriority>();
            priorityDTOs= invAllocPriorityManager.GetInvAllocPrioritys(entityId);
            return priorityDTOs.Items.Select(p =>
            {
                return InvAllocPriorityFactory.ConvertDomainToDTO(p);
            }).ToList();

            
        }

        /// <summary>
        /// Same conversion as the entity overload, but the rows are selected by generic filters
        /// through GetByCriteria.
        /// </summary>
        public static List<InvAllocPriorityDTO> GetInvAllocPrioritys(List<Filter> filters)
        {

            InvAllocPriorityManager invAllocPriorityManager = new InvAllocPriorityManager();
            ZENSANIAList<InvAllocPriority> priorityDTOs = invAllocPriorityManager.GetByCriteria(filters);
            return priorityDTOs.Items.Select(p =>
            {
                return InvAllocPriorityFactory.ConvertDomainToDTO(p);
            }).ToList();

           
        }

        /// <summary>
        /// Each DTO is converted and updated one at a time in list order; an empty list does
        /// nothing.
        /// </summary>
        public static void UpdateInvAllocPrioritys(List<InvAllocPriorityDTO> dtos)
        {
            InvAllocPriorityManager invAllocPriorityManager = new InvAllocPriorityManager();
            foreach (InvAllocPriorityDTO dto in dtos)
            {
                InvAllocPriority domain = InvAllocPriorityFactory.ConvertDTOToDomain(dto);
                invAllocPriorityManager.Update(domain);
            }
        }

        /// <summary>
        /// Each DTO is converted and inserted through Save, one call per item; an empty list does
        /// nothing.
        /// </summary>
        public static void AddInvAllocPrioritys(List<InvAllocPriorityDTO> dtos)
        {
            InvAllocPriorityManager invAllocPriorityManager = new InvAllocPriorityManager();
            foreach (InvAllocPriorityDTO dto in dtos)
            {
                InvAllocPriority domain = InvAllocPriorityFactory.ConvertDTOToDomain(dto);
                invAllocPriorityManager.Save(domain);
            }
        }

        /// <summary>
        /// Deletion passes the whole converted domain object to the manager rather than an id, one
        /// call per DTO.
        /// </summary>
        public static void RemoveInvAllocPrioritys(List<InvAllocPriorityDTO> dtos)
        {
            InvAllocPriorityManager invAllocPriorityManager = new InvAllocPriorityManager();
            foreach (InvAllocPriorityDTO dto in dtos)
            {
                InvAllocPriority domain = InvAllocPriorityFactory.ConvertDTOToDomain(dto);
                invAllocPriorityManager.Delete(domain);
            }
        }

        /// <summary>
        /// The argument is a detail line id, despite the parameter name: it is passed to
        /// GetByInvTransferDetailID, and SaveInvTransfer supplies a line id. Both the outbound and
        /// the inbound allocation records of that line are deleted.
        /// </summary>
        public static void RemoveInvTransferAllocDetail(int InvTransfeId)
        {
            InvTransferOutAllocDetailManager invTransferOutAllocDetailManager = new InvTransferOutAllocDetailManager();
            InvTransferInAllocDetailManager invTransferInAllocDetailManager = new InvTransferInAllocDetailManager();
            // Both lists are loaded before anything is deleted, so each manager receives a fixed
            // set of ids.
            List<InvTransferOutAllocDetail> invTransferOutAllocDetails = invTransferOutAllocDetailManager.GetByInvTransferDetailID(InvTransfeId).ToList();
            List<InvTransferInAllocDetail> invTransferInAllocDetails = invTransferInAllocDetailManager.GetByInvTransferDetailID(InvTransfeId).ToList();
            invTransferOutAllocDetailManager.Delete(invTransferOutAllocDetails.Select(p => p.Id));
            invTransferInAllocDetailManager.Delete(invTransferInAllocDetails.Select(p => p.Id));
        }

    }
}
