/*
 * Business logic for inventory adjustment documents, each a header plus detail lines and the
 * allocation records attached to those lines. Callers search and page headers, load one header
 * together with its highest line number, page through its lines, delete headers, and change a
 * header's status. Saving writes the header first, then applies the deleted, updated and created
 * lines in that order. The movement type and the storage area's location administration type
 * decide whether each saved line gets a matching allocation record or has its allocations removed.
 * Automatic allocation is run separately through a search manager call.
 */
namespace TELRAVIK.ZENSANIA.Business.IM
{
    using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
    using System;
    using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
    using System.Collections.Generic;
    using System.Linq;
    using TELRAVIK.Framework.Common.Collections;
    using Factory.IM;
    using TELRAVIK.Framework.Exception.Business;
    using TELRAVIK.ZENSANIA.DataAccess.SqlSearch;
    using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.Framework.Common;
    using TELRAVIK.ZENSANIA.DataAccess.IM;
    using TELRAVIK.Framework.Exception;
    using TELRAVIK.ZENSANIA.DataAccess;
    using TELRAVIK.Framework.Common.Utility;
    using TELRAVIK.ZENSANIA.Business.BA.PDM;
    using TELRAVIK.Framework.Common.Lookups;

    /// <summary>
    /// Stateless: every method builds its own manager objects, so nothing is shared between calls
    /// and no call order is required.
    /// </summary>
    public class InvAdjustmentLogic
    {
        /// <summary>
        /// Get InvAdjustment List
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static ZENSANIAList<InvAdjustmentDTO> GetInvAdjustmentSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            InvAdjustmentManager invAdjustmentManager = new InvAdjustmentManager();

            // Filters and paging go to the manager's search, and the projection flattens the
            // storage area's name and the creating user's name into the summary DTO.
            return invAdjustmentManager.Search<InvAdjustmentDTO>(filters, pagingOption, p => new InvAdjustmentDTO
            {
                Id = p.Id,
                InvAdjustmentCode = p.InvAdjustmentCode,
                DocumentDate = p.DocumentDate,
                AdjustReason = p.AdjustReason,
                StorageAreaName = p.StorageArea.StorageAreaName,
                Comments = p.Comments,
                CreatedDate = p.CreatedDate,
                CreatedUserName = p.CreatedUser.UserName,
                Status = p.Status
            });
        }

        /// <summary>
        /// Delete invAdjustments
        /// </summary>
        /// <param name="ids"></param>
        public static void DeleteInvAdjustment(List<int> ids)
        {
            InvAdjustmentManager invAdjustmentManager = new InvAdjustmentManager();
            // Deletes by id in one manager call.
            invAdjustmentManager.Delete(ids);
        }

        /// <summary>
        /// Get invAdjustment By
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static InvAdjustmentDTO GetInvAdjustmentById(int Id)
        {
            InvAdjustmentManager invAdjustmentManager = new InvAdjustmentManager();
            InvAdjustmentDTO invAdjustmentDTO = InvAdjustmentFactory.ConvertDomainToDTO(
                invAdjustmentManager.GetById(Id));

            // The highest existing line number is read in a separate query and stored in
            // MaxLineNo, so the returned DTO carries it alongside the header fields.
            int maxLineNumber = invAdjustmentManager.GetMaxLineNumberById(Id);
            invAdjustmentDTO.MaxLineNo = maxLineNumber;

            return invAdjustmentDTO;
        }


        /// <summary>
        /// Get invAdjusmentDetails with specified invAdjusment id
        /// </summary>
        /// <param name="iaId">invAdjusment id</param>
        /// <returns></returns>
        public static ZENSANIAList<InvAdjustmentDetailDTO> GetInvAjustmentDetailsById(int iaId, PagingOptions pagingOption)
        {
            InvAdjustmentDetailManager invAdjustmentDetailManager = new InvAdjustmentDetailManager();

            // Only lines whose parent adjustment id equals iaId are returned, with the paging
            // options applied to that query.
            return InvAdjustmentDetailFactory.ConvertDomainToDTO(
                invAdjustmentDetailManager.GetByCriteria(pagingOption, Filter.Equal("InvAdjustment.Id", iaId)));
        }

        /// <summary>
        /// Returns the header's Id after saving. Passing null details saves only the header and
        /// touches no lines or allocations.
        /// </summary>
        public static int SaveInvAdjustment(InvAdjustmentDTO invAdjustmentDTO, ZENSANIARecords<InvAdjustmentDetailDTO> details)
        {
            InvAdjustmentManager invAdjustmentManager = new InvAdjustmentManager();
            InvAdjustment invAdjustment = InvAdjustmentFactory.ConvertDTOToDomain(invAdjustmentDTO);

            // A generated code is assigned only to a new document (Id 0) whose isAuto is "Y".
            // Generation uses the table and column name, the entity, the current UI culture name
            // and the movement type code as a string.
            if (invAdjustmentDTO.Id == 0 && invAdjustmentDTO.isAuto.Equals("Y"))
                invAdjustment.InvAdjustmentCode = UtilityLogic.GenerateFlexCode("IM_InvAdjustment", "InvAdjustmentCode", invAdjustmentDTO.EntityID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name,invAdjustmentDTO.MMTypeCode.ToString());

            // The header is saved before any line, so created lines and allocations reference a
            // header that has been persisted.
            invAdjustmentManager.SaveOrUpdate(invAdjustment);

            // Looked up once for the document's storage area. It only affects IssueOutStock lines:
            // None means allocations mirror the line directly, and any other value means
            // allocations are removed.
            ZENSANIAConst.LocationAdminType locationAdmintype = ProdDataLogic.GetLocationAdminType((int)invAdjustmentDTO.StorageAreaID, invAdjustmentDTO.EntityID);
            // The movement type chooses the branch each line takes below, and it is the same for
            // every line of the document.
            MMType mmType = (MMType)invAdjustment.MMTypeCode;

            if (details != null)
            {
                #region delete invAdjustment details
                InvAdjustmentDetailManager invAdjustmentDetailManager = new InvAdjustmentDetailManager();
                // Removed lines are converted back to domain objects and deleted one by one.
                foreach (InvAdjustmentDetailDTO invAdjustmentDetailDTO in details.Deleted)
                {
                    InvAdjustmentDetail invAdjustmentDetail = InvAdjustmentDetailFactory.ConvertDTOToDomain(invAdjustmentDetailDTO);

                    invAdjustmentDetailManager.Delete(invAdjustmentDetail);
                }

                InvAdjustmentAllocDetailManager allocManager = new InvAdjustmentAllocDetailManager();
                foreach (InvAdjustmentDetailDTO invAdjustmentDetailDTO in details.Updated)
                {
                    // BaseQty is recomputed from the item, unit and quantity before conversion, so
                    // the saved line and any allocation copied from it carry the converted
                    // quantity, not the client's value.
                    invAdjustmentDetailDTO.BaseQty = StdItemLogic.GetBaseQty(invAdjustmentDetailDTO.StdItemID, invAdjustmentDetailDTO.UMCode, invAdjustmentDetailDTO.Qty);
                    InvAdjustmentDetail invAdjustmentDetail = InvAdjustmentDetailFactory.ConvertDTOToDomain(invAdjustmentDetailDTO);

                    invAdjustmentDetailManager.SaveOrUpdate(invAdjustmentDetail);
                                       

                    // Receipt: each line keeps exactly one allocation that copies its item,
                    // location, lot and quantities. The first existing allocation is reused, or a
                    // new one is made with InvSummaryID 0. The line is then marked PickConfirm.
                    if (mmType == MMType.ReceiptIntoStock)
                    {
                        InvAdjustmentAllocDetail invAdjustmentAllocDetail = invAdjustmentDetail.InvAdjustmentAllocDetails.FirstOrDefault();

                        if (invAdjustmentAllocDetail == null)
                            invAdjustmentAllocDetail = new InvAdjustmentAllocDetail()
                            {
                                InvAdjustment = invAdjustment,
                                InvAdjustmentDetail = invAdjustmentDetail,
                                InvSummaryID = 0,
                                StorageArea = invAdjustmentDetail.StorageArea
                            };

                        invAdjustmentAllocDetail.BaseQty = invAdjustmentDetail.BaseQty;
                        invAdjustmentAllocDetail.Item = invAdjustmentDetail.Item;
                        invAdjustmentAllocDetail.StdItem = invAdjustmentDetail.StdItem;
                        invAdjustmentAllocDetail.LocationCode = invAdjustmentDetail.LocationCode;
                        invAdjustmentAllocDetail.LotNo = invAdjustmentDetail.LotNo;
                        invAdjustmentAllocDetail.Qty = invAdjustmentDetail.Qty;
                        invAdjustmentAllocDetail.UMCode = invAdjustmentDetail.UMCode;
                        invAdjustmentDetail.LineStatus = (int)LineStatusValues.PickConfirm;

                        allocManager.SaveOrUpdate(invAdjustmentAllocDetail);
                    }

                    // Issue with no location administration is handled like a receipt. With
                    // location administration, the line's allocations are deleted and the line is
                    // reopened, so it must be allocated again.
                    if (mmType == MMType.IssueOutStock)
                    {
                        if (locationAdmintype == ZENSANIAConst.LocationAdminType.None)
                        {
                            InvAdjustmentAllocDetail invAdjustmentAllocDetail = invAdjustmentDetail.InvAdjustmentAllocDetails.FirstOrDefault();
                            if (invAdjustmentAllocDetail == null)
                                invAdjustmentAllocDetail = new InvAdjustmentAllocDetail()
                                {
                                    InvAdjustment = invAdjustment,
                                    InvAdjustmentDetail = invAdjustmentDetail,
                                    InvSummaryID = 0,
                                    StorageArea = invAdjustmentDetail.StorageArea
                                };

                            invAdjustmentAllocDetail.BaseQty = invAdjustmentDetail.BaseQty;
                            invAdjustmentAllocDetail.Item = invAdjustmentDetail.Item;
                            invAdjustmentAllocDetail.StdItem = invAdjustmentDetail.StdItem;
                            invAdjustmentAllocDetail.LocationCode = invAdjustmentDetail.LocationCode;
                            invAdjustmentAllocDetail.LotNo = invAdjustmentDetail.LotNo;
                            invAdjustmentAllocDetail.Qty = invAdjustmentDetail.Qty;
                            invAdjustmentAllocDetail.UMCode = invAdjustmentDetail.UMCode;
                            invAdjustmentDetail.LineStatus = (int)LineStatusValues.PickConfirm;

                            allocManager.SaveOrUpdate(invAdjustmentAllocDetail);
                        }
                        else
                        {
                            // Existing allocations are looked up by the detail id and each one is
                            // deleted by its own id.
                            IList<InvAdjustmentAllocDetail> invAdjustmentAllocDetailList = allocManager.GetByInvAdjustmentDetailID(invAdjustmentDetailDTO.Id);
                            invAdjustmentAllocDetailList.LINQEach(p => allocManager.Delete(p.Id));
                            invAdjustmentDetail.LineStatus = (int)LineStatusValues.Open;
                        }
                    }

                    // Transfer and adjust lines never keep allocations from an edit. All of them
                    // are deleted, and the line is set to Open and written again with Update so
                    // that status is stored.
                    if (mmType == MMType.TransferInventory || mmType == MMType.AdjustInventory)
                    {
                        IList<InvAdjustmentAllocDetail> invAdjustmentAllocDetailList = allocManager.GetByInvAdjustmentDetailID(invAdjustmentDetail.Id);
                        invAdjustmentAllocDetailList.LINQEach(p => allocManager.Delete(p.Id));
                        invAdjustmentDetail.LineStatus = (int)LineStatusValues.Open;
                        invAdjustmentDetailManager.Update(invAdjustmentDetail);
                    }
                }

                // New lines are linked to the header and added to its collection before being
                // saved, so both sides of the relationship agree.
                foreach (InvAdjustmentDetailDTO invAdjustmentDetailDTO in details.Created)
                {
                    // Same base quantity conversion as for updated lines. For example, a Qty of 2
                    // in a unit holding 12 base units gives a BaseQty of 24 if GetBaseQty
                    // multiplies by that factor.
                    invAdjustmentDetailDTO.BaseQty = StdItemLogic.GetBaseQty(invAdjustmentDetailDTO.StdItemID, invAdjustmentDetailDTO.UMCode, invAdjustmentDetailDTO.Qty);
                    InvAdjustmentDetail invAdjustmentDetail = InvAdjustmentDetailFactory.ConvertDTOToDomain(invAdjustmentDetailDTO);
                    invAdjustmentDetail.InvAdjustment = invAdjustment;
                    invAdjustment.InvAdjustmentDetails.Add(invAdjustmentDetail);
                    invAdjustmentDetailManager.SaveOrUpdate(invAdjustmentDetail);
                                        

                    if (mmType == MMType.ReceiptIntoStock)
                    {
                        // A brand-new line has no allocation yet, so for a receipt one is always
                        // created, copying the line's fields, and is added to the header's
                        // allocation collection.
                        InvAdjustmentAllocDetail invAdjustmentAllocDetail = new InvAdjustmentAllocDetail()
                        {
                            BaseQty = invAdjustmentDetail.BaseQty,
                            InvAdjustment = invAdjustment,
                            InvAdjustmentDetail = invAdjustmentDetail,
                            InvSummaryID = 0,
                            Item = invAdjustmentDetail.Item,
                            LocationCode = invAdjustmentDetail.LocationCode,
                            LotNo = invAdjustmentDetail.LotNo,
                            Qty = invAdjustmentDetail.Qty,
                            StdItem = invAdjustmentDetail.StdItem,
                            StorageArea = invAdjustmentDetail.StorageArea,
                            UMCode = invAdjustmentDetail.UMCode
                        };
                        invAdjustment.InvAdjustmentAllocDetails.Add(invAdjustmentAllocDetail);
                        // Points the allocation at the line's header, which was set to the same
                        // invAdjustment object above.
                        invAdjustmentAllocDetail.InvAdjustment = invAdjustmentDetail.InvAdjustment;
                        
                        invAdjustmentDetail.LineStatus = (int)LineStatusValues.PickConfirm;
                        allocManager.SaveOrUpdate(invAdjustmentAllocDetail);
                    }

                    // New issue lines follow the same rule as updated ones: mirror the line when
                    // the area has no location administration, otherwise leave it without
                    // allocations.
                    if (mmType == MMType.IssueOutStock)
                    {
                        if (locationAdmintype == ZENSANIAConst.LocationAdminType.None)
                        {
                            InvAdjustmentAllocDetail invAdjustmentAllocDetail = new InvAdjustmentAllocDetail()
                            {
                                BaseQty = invAdjustmentDetail.BaseQty,
                                InvAdjustment = invAdjustment,
                                InvAdjustmentDetail = invAdjustmentDetail,
                                InvSummaryID = 0,
                                Item = invAdjustmentDetail.Item,
                                LocationCode = invAdjustmentDetail.LocationCode,
                                LotNo = invAdjustmentDetail.LotNo,
                                Qty = invAdjustmentDetail.Qty,
                                StdItem = invAdjustmentDetail.StdItem,
                                StorageArea = invAdjustmentDetail.StorageArea,
                                UMCode = invAdjustmentDetail.UMCode
                            };
                            invAdjustment.InvAdjustmentAllocDetails.Add(invAdjustmentAllocDetail);
                            invAdjustmentAllocDetail.InvAdjustment = invAdjustmentDetail.InvAdjustment;

                            invAdjustmentDetail.LineStatus = (int)LineStatusValues.PickConfirm;
                            allocManager.SaveOrUpdate(invAdjustmentAllocDetail);
                        }
                        else
                        {
                            // The line was saved just above. Its allocation collection is emptied,
                            // it is reopened, and it is saved again so the Open status is written.
                            invAdjustmentDetail.InvAdjustmentAllocDetails.Clear();
                            invAdjustmentDetail.LineStatus = (int)LineStatusValues.Open;
                            invAdjustmentDetailManager.SaveOrUpdate(invAdjustmentDetail);
                        }
                    }
                }
                #endregion
            }

            // For a new document, SaveOrUpdate above has set this Id.
            return invAdjustment.Id;
        }

        /// <summary>
        /// 分配明细
        /// </summary>
        /// <param name="iaId"></param>
        public static void AutoAllocate(int iaId)
        {
            // Runs allocation for every line of the given adjustment in a single search manager
            // call.
            try
            {
                int userId = 0;
                // The user id comes from the call context entry "currentUserId". If that entry is
                // missing or is not a valid integer, 0 is passed.
                if (System.Runtime.Remoting.Messaging.CallContext.GetData("currentUserId") != null)
                {
                    int.TryParse(System.Runtime.Remoting.Messaging.CallContext.GetData("currentUserId").ToString(), out userId);
                }
                SqlSearchManager.AllocateAdjustmentItem(iaId, "#.##", userId);
            }
            catch (System.Exception)
            {
                // Every failure of the allocation call, whatever its cause, reaches callers as an
                // InsufficientInventoryException.
                throw new InsufficientInventoryException();
            }
        }

        /// <summary>
        /// Loads the header, stores the enum's integer value in Status and writes the entity back.
        /// The lines are left unchanged.
        /// </summary>
        public static void UpdateInvAdjustmentStatus(int documentId, StatusValues statusValues)
        {
            InvAdjustmentManager invAdjustmentManager = new InvAdjustmentManager();
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustment entity = invAdjustmentManager.LoadById(documentId);
            entity.Status = (int)statusValues;
            invAdjustmentManager.Update(entity);
        }
    }
}
