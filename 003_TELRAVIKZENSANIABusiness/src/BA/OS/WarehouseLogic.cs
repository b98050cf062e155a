/*
 * Business operations for warehouses, storage areas and inventory allocation lines, each turning
 * data-access domain objects into DTOs or DTOs back into domain objects. The class holds no state:
 * every method creates its own manager objects, loads or saves through them and returns DTOs,
 * strings or flags. Allocation lines for adjustments, transfers and goods receipts are read and
 * saved per document type. After saving, the referenced detail line's status is recomputed from
 * how much of its quantity the allocations cover, and for transfers a per-lot in/out balance check
 * can reject the change.
 */
using System;
using System.Collections.Generic;
 
using System.Data;
using System.Linq;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.Framework.Exception.DataAccess;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataAccess.BA;
 
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.DataAccess.PU;
using Status = TELRAVIK.Framework.Common.Lookups.Status;

namespace TELRAVIK.ZENSANIA.Business.BA.OS
{
    /// <summary>
    /// Has no fields, so calls share nothing through the instance; any sharing of sessions or
    /// transactions between the managers a method creates depends on the data-access layer.
    /// </summary>
    public class WarehouseLogic
    {
        #region Warehouse
        /// <summary>
        /// Runs the paged, filtered query on the warehouse manager and converts each returned
        /// domain object to a summary DTO through WarehouseFactory.
        /// </summary>
        public ZENSANIAList<WareHouseSummaryDTO> GetWareHouseSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            WarehouseManager wareHouseMgr = new WarehouseManager();
            ZENSANIAList<WareHouseSummaryDTO> result = new ZENSANIAList<WareHouseSummaryDTO>();
            ZENSANIAList<Warehouse> uomClass = wareHouseMgr.GetByCriteria(pagingOption, filters);
            uomClass.Items.Select(p => WarehouseFactory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
            // The total is copied from the query result rather than counted from Items, so the
            // caller sees the same record count the manager reported for the filters.
            result.TotalRecordCount = uomClass.TotalRecordCount;
            return result;
        }

        /// <summary>
        /// Returns an empty string on success, or the in-use exception's full ToString text when
        /// the warehouse is still referenced; any other exception, including one thrown while
        /// loading, propagates to the caller.
        /// </summary>
        public string DeletedWarehouse(int wId)
        {
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WarehouseManager wareHouseMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WarehouseManager();
            string message = string.Empty;
            // The load sits outside the try, so only a failure in Delete or CommitChanges can
            // produce the in-use message.
            Warehouse wareHouse = wareHouseMgr.LoadById(wId);
            try
            {
                wareHouseMgr.Delete(wareHouse);
                wareHouseMgr.CommitChanges();
            }
            catch (EntityInuseException ex)
            {
                message = ex.ToString();
            }
            return message;
        }

        /// <summary>
        /// Id 0 means create; any other Id loads the stored warehouse and edits it. The DTO is
        /// returned with Id filled for a new record and with the stored creation data for an edited
        /// one.
        /// </summary>
        public WareHouseSummaryDTO SaveOrCreate(WareHouseSummaryDTO warehouse)
        {
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager userMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WarehouseManager wHouseMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WarehouseManager();
            Warehouse wHouse = null;
            // Captured before the edit branch overwrites CreatedUserID, so the CreatedUserID the
            // caller sent is always recorded as the updating user, on create and edit alike.
            var updatedUserId = warehouse.CreatedUserID;

            if (warehouse.Id == 0)//create
            {
                wHouse = new Warehouse();
                wHouse.Entity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(warehouse.EntityID);
                // The business-group link is the BGEntity of the entity loaded by BgID, not that
                // entity itself.
                wHouse.BGEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(warehouse.BgID).BGEntity;
                wHouse.CreatedDate = warehouse.CreatedDate;
                wHouse.CreatedUser = userMgr.LoadById(warehouse.CreatedUserID);
            }
            else//edit
            {
                // On edit the stored entity, creator and creation date win: the DTO's incoming
                // values for these three are replaced, so a caller cannot change them and gets the
                // persisted ones back.
                wHouse = wHouseMgr.LoadById(warehouse.Id);
                warehouse.EntityID = wHouse.Entity.Id;
                warehouse.CreatedUserID = wHouse.CreatedUser.Id;
                warehouse.CreatedDate = wHouse.CreatedDate;
            }

            // All fields below are copied on both paths, so an edit overwrites every one of them
            // with the DTO's values, including empty ones.
            wHouse.UpdatedUser = userMgr.LoadById(updatedUserId);
            wHouse.UpdatedDate = warehouse.UpdatedDate;
            wHouse.WarehouseName = warehouse.WarehouseName;
            wHouse.WarehouseCode = warehouse.WarehouseCode;
            wHouse.WarehouseDesc = warehouse.Description;
            wHouse.Length = warehouse.Length;
            wHouse.Width = warehouse.Width;
            wHouse.Height = warehouse.Height;
            wHouse.Volume = warehouse.Volume;
            // VolUmCode maps to UMCode1 and LengthUmCode to UMCode2; keep this pairing when
            // reading the stored fields.
            wHouse.UMCode1 = warehouse.VolUmCode;
            wHouse.UMCode2 = warehouse.LengthUmCode;
            wHouse.AvgTemperature = warehouse.AvgTemperature;
            wHouse.AvgHumidity = warehouse.AvgHumidity;
            wHouse.Status = warehouse.Status;
            wHouse.AddressID = warehouse.AddressID;
            wHouse.LocationAdminType = warehouse.LocationAdminType;

            wHouseMgr.SaveOrUpdate(wHouse);
            // The save is committed by calling CommitChanges on the user manager, not on the
            // warehouse manager that performed SaveOrUpdate.
            userMgr.CommitChanges();
            // Checks the DTO's Id, which is still 0 for a new record, and copies the Id the save
            // assigned so the caller can use it for follow-up calls.
            if (warehouse.Id == 0)
            {
                warehouse.Id = wHouse.Id;
            }
            return warehouse;
        }

        /// <summary>
        /// Loads every address of the entity and converts each through WarehouseFactory; no status
        /// filter is applied.
        /// </summary>
        public IList<EntityAddressDTO> BindAddressInfo(int entityId)
        {
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityAddressManager entityAddressMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityAddressManager();
            List<EntityAddressDTO> result = entityAddressMgr.GetByEntityID(entityId).Select(p => WarehouseFactory.ConvertAddressDomainToDTO(p)).ToList();
            return result;
        }
        public WareHouseSummaryDTO GetWarehouseInfoById(int WId)
        {
            WareHouseSummaryDTO res = new WareHouseSummaryDTO();
            WarehouseManager warehouseMgr = new WarehouseManager();
            Warehouse wareHouse = warehouseMgr.LoadById(WId);
            res = WarehouseFactory.ConvertDomainToDTO(wareHouse);
            return res;
        }
        /// <summary>
        /// Returns true when no warehouse of the entity has exactly this code (case-sensitive
        /// ordinal string comparison). No record is excluded, so a warehouse's own existing code
        /// also yields false.
        /// </summary>
        public bool ValidateWarehouseCode(string Code, int entityId)
        {
            bool result = true;
            using (WarehouseManager warehouseMgr = new WarehouseManager())
            {
                IEnumerable<Warehouse> obj = warehouseMgr.GetByEntityID(entityId).Where(p => p.WarehouseCode == Code);
                if (obj.Count() > 0)
                {
                    result = false;
                }
            }

            return result;
        }
        /// <summary>
        /// Same rule as the code check, applied to WarehouseName: false when any warehouse of the
        /// entity already has this exact name.
        /// </summary>
        public bool ValidateWarehouseName(string Name, int entityId)
        {
            bool result = true;
            using (WarehouseManager warehouseMgr = new WarehouseManager())
            {
                IEnumerable<Warehouse> obj = warehouseMgr.GetByEntityID(entityId).Where(p => p.WarehouseName == Name);
                if (obj.Count() > 0)
                {
                    result = false;
                }
            }
            return result;
        }
        #endregion

        #region StorageArea
        /// <summary>
        /// 根据条件获取Storage 
        /// </summary>
        /// <param name="pagingOption">分页</param>
        /// <param name="filters">条件</param>
        /// <returns></returns>
        public ZENSANIAList<StorageAreaSummaryDTO> GetStorageAreaSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            // The manager is disposed when the block ends, after the items have been converted and
            // copied into the result.
            using (StorageAreaManager storageMgr = new StorageAreaManager())
            {
                ZENSANIAList<StorageAreaSummaryDTO> result = new ZENSANIAList<StorageAreaSummaryDTO>();
                ZENSANIAList<StorageArea> storageArea = storageMgr.GetByCriteria(pagingOption, filters);
                storageArea.Items.Select(p => WarehouseFactory.ConvertStorageDomainToDTO(p)).Each(p => result.Items.Add(p));
                result.TotalRecordCount = storageArea.TotalRecordCount;
                return result;
            }
        }
        /// <summary>
        /// Only warehouses whose Status equals Status.Enable are returned, so disabled warehouses
        /// never appear in the list this builds.
        /// </summary>
        public IList<WareHouseSummaryDTO> BindWarehouse(int entityId)
        {
            WarehouseManager warehouseMgr = new WarehouseManager();
            List<WareHouseSummaryDTO> result =warehouseMgr.GetByEntityID(entityId).Where(p=>p.Status==(int)Status.Enable).Select(p => WarehouseFactory.ConvertDomainToDTO(p)).ToList();
            return result;
        }
        /// <summary>
        /// Mirrors DeletedWarehouse: an empty string on success, the in-use exception's ToString
        /// text when the storage area is referenced, any other failure propagates.
        /// </summary>
        public string DeletedStorage(int Sid)
        {
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager storageAreaMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            string message = string.Empty;
            StorageArea storageArea = storageAreaMgr.LoadById(Sid);
            try
            {
                storageAreaMgr.Delete(storageArea);
                storageAreaMgr.CommitChanges();
            }
            catch (EntityInuseException ex)
            {
                message = ex.ToString();
            }
            return message;
        }

        public StorageAreaSummaryDTO GetStorageAreaInfo(int Sid)
        {
            StorageAreaSummaryDTO res = new StorageAreaSummaryDTO();
            StorageAreaManager storageAreaMgr = new StorageAreaManager();
            StorageArea storageArea = storageAreaMgr.LoadById(Sid);
            res = WarehouseFactory.ConvertStorageDomainToDTO(storageArea);
            return res;
        }

        /// <summary>
        /// Follows the same create/edit split as SaveOrCreate, keyed on ID being 0, with the
        /// caller's CreatedUserID again used as the updating user.
        /// </summary>
        public StorageAreaSummaryDTO SaveOrCreateStorage(StorageAreaSummaryDTO storage)
        {
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager userMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.UserManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WarehouseManager warehouseMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WarehouseManager();
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager storageAreaMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            StorageArea storageArea = null;
            var updatedUserId = storage.CreatedUserID;

            if (storage.ID == 0)//create
            {
                storageArea = new StorageArea();
                storageArea.Entity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(storage.EntityID);

                // Unlike the warehouse save, the business-group link here is the entity loaded by
                // BgID itself.
                storageArea.BGEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(storage.BgID);
                storageArea.CreatedDate = storage.CreatedDate;
                storageArea.CreatedUser = userMgr.LoadById(storage.CreatedUserID);
            }
            else//edit
            {
                storageArea = storageAreaMgr.LoadById(storage.ID);
                storage.EntityID = storageArea.Entity.Id;
                storage.CreatedUserID = storageArea.CreatedUser.Id;
                storage.CreatedDate = storageArea.CreatedDate;
            }
            // Set again after the branch from the DTO, which the edit branch has already reset to
            // the stored values. Create and edit therefore both end with the DTO's creation date
            // and a creator reloaded from the DTO's creator id.
            storageArea.CreatedDate = storage.CreatedDate;
            storageArea.CreatedUser = userMgr.LoadById(storage.CreatedUserID);
            storageArea.UpdatedUser = userMgr.LoadById(updatedUserId);
            storageArea.UpdatedDate = storage.UpdatedDate;
            storageArea.StorageAreaName = storage.StorageAreaName;
            storageArea.StorageAreaCode = storage.StorageAreaCode;
            storageArea.StorageAreaDesc = storage.Description;
            storageArea.DemandGroupCode = storage.DemandGroup;
            // Reloaded from WarehouseID on both paths, so an edit can move the storage area to
            // another warehouse.
            storageArea.Warehouse = warehouseMgr.LoadById(storage.WarehouseID);
            storageArea.IsSystem = storage.IsSystem;
            storageArea.ATP = storage.ATP;
            storageArea.Net = storage.Net;
            storageArea.Status = storage.Status;


            storageAreaMgr.SaveOrUpdate(storageArea);
            // As in SaveOrCreate, the commit goes through the user manager after the storage area
            // manager's SaveOrUpdate.
            userMgr.CommitChanges();

            if (storage.ID == 0)
            {
                storage.ID = storageArea.Id;
            }
            return storage;
        }

        /// <summary>
        /// Returns false when any storage area of the entity already has exactly this code; this
        /// manager is not disposed, unlike in the warehouse checks.
        /// </summary>
        public bool ValidateStorageAreaCode(string Code, int entityId)
        {
            bool result = true;
            StorageAreaManager storageMgr = new StorageAreaManager();
            IEnumerable<StorageArea> obj = storageMgr.GetByEntityID(entityId).Where(p => p.StorageAreaCode == Code);
            if (obj.Count() > 0)
            {
                result = false;
            }
            return result;

        }
        #endregion

        #region InvAssoring
        /// <summary>
        /// rType is parsed with Convert.ToInt32 and cast to DocumentTypes, so a non-numeric string
        /// throws FormatException. A type outside the three cases returns an empty list. Lines are
        /// selected by RefDetailID alone.
        /// </summary>
        public ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO> GetInvAssoringDTO(string rType, int refID, int RefDetailID,PagingOptions pageOptions)
        {
            ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO> result = new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO>();
            switch ((DocumentTypes)Convert.ToInt32(rType))
            {
                case DocumentTypes.InvAdjustment://库存调整
                    {
                        InvAdjustmentAllocDetailManager invAdjMgr = new InvAdjustmentAllocDetailManager();
                        // Each branch loads the allocation lines of one detail line and maps them
                        // into the shared InvAssoringDTO shape through the matching overload.
                        IList<InvAdjustmentAllocDetail> invAdjAllocDetail = invAdjMgr.GetByInvAdjustmentDetailID(RefDetailID);
                        foreach (InvAdjustmentAllocDetail p in invAdjAllocDetail)
                        {
                            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item = new InvAssoringDTO();
                            ConvertDomainToInvAssoring(p, item);
                            result.Items.Add(item);
                        }
                    }
                    break;
                case DocumentTypes.InvTransfer://库存转移
                    {
                        InvTransferInAllocDetailManager invTransInMgr = new InvTransferInAllocDetailManager();
                        IList<InvTransferInAllocDetail> invTransInAllocDetail = invTransInMgr.GetByInvTransferDetailID(RefDetailID);
                        foreach (InvTransferInAllocDetail p in invTransInAllocDetail)
                        {
                            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item = new InvAssoringDTO();
                            ConvertDomainToInvAssoring(p, item);
                            result.Items.Add(item);
                        }
                    }
                    break;
                // GR lines map QtyAlloc into the DTO's Qty, and item and storage area come from
                // scalar id fields instead of loaded objects.
                case DocumentTypes.GR://GR
                    {
                        GRInvAllocDetailManager grInvAllocMgr = new GRInvAllocDetailManager();
                        IList<GRInvAllocDetail> grInvAllocDetail = grInvAllocMgr.GetByGRDetailID(RefDetailID);
                        foreach (GRInvAllocDetail p in grInvAllocDetail)
                        {
                            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item = new InvAssoringDTO();
                            ConvertDomainToInvAssoring(p, item);
                            result.Items.Add(item);
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Applies deletions first, then creations, then updates, and finally recomputes the status
        /// of the detail line refDetailID. The status step must come last, because it sums the
        /// allocations as stored after all three passes.
        /// </summary>
        public void SaveInvAssoring(ZENSANIARecords<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO> recorders, int refDetailID, string rType)
        {
            InvAdjustmentAllocDetailManager invAdjMgr = new InvAdjustmentAllocDetailManager();
            InvTransferInAllocDetailManager invTransInMgr = new InvTransferInAllocDetailManager();
            GRInvAllocDetailManager grInvAllocMgr = new GRInvAllocDetailManager();
            // Each record's own RefType picks the manager, not the rType argument; records with an
            // unknown type are skipped in all three passes.
            foreach (TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO p in recorders.Deleted)
            {
                switch ((DocumentTypes)Convert.ToInt32(p.RefType))
                {
                    case DocumentTypes.InvAdjustment://库存调整
                        {
                            invAdjMgr.Delete(p.ID);
                        }
                        break;
                    case DocumentTypes.InvTransfer:
                        {
                            invTransInMgr.Delete(p.ID);
                        }
                        break;
                    case DocumentTypes.GR:
                        {
                            grInvAllocMgr.Delete(p.ID);
                        }
                        break;
                }
            }
            // New records are built from empty domain objects, so every field the converter sets
            // comes from the DTO, with references reloaded by id.
            foreach (TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO p in recorders.Created)
            {
                switch ((DocumentTypes)Convert.ToInt32(p.RefType))
                {
                    case DocumentTypes.InvAdjustment://库存调整
                        {
                            InvAdjustmentAllocDetail invAdjAllocDetail = new InvAdjustmentAllocDetail();
                            ConvertInvAssoringToDomain(p, invAdjAllocDetail);
                            invAdjMgr.Save(invAdjAllocDetail);
                        }
                        break;
                    case DocumentTypes.InvTransfer:
                        {
                            InvTransferInAllocDetail invTransInAllocDetail = new InvTransferInAllocDetail();
                            ConvertInvAssoringToDomain(p, invTransInAllocDetail);
                            invTransInMgr.Save(invTransInAllocDetail);
                        }
                        break;
                    case DocumentTypes.GR:
                        {
                            GRInvAllocDetail grInvAllocDetail = new GRInvAllocDetail();
                            ConvertInvAssoringToDomain(p, grInvAllocDetail);
                            grInvAllocMgr.Save(grInvAllocDetail);
                        }
                        break;
                    default:
                        break;
                }
            }
            foreach (TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO p in recorders.Updated)
            {
                switch ((DocumentTypes)Convert.ToInt32(p.RefType))
                {
                    case DocumentTypes.InvAdjustment://库存调整
                        {
                            // Updates load the stored line by ID and overwrite it with the DTO's
                            // values. The DTO's RefType must match the table the ID belongs to.
                            InvAdjustmentAllocDetail invAdjAllocDetail = invAdjMgr.GetById(p.ID);
                            ConvertInvAssoringToDomain(p, invAdjAllocDetail);
                            invAdjMgr.SaveOrUpdate(invAdjAllocDetail);
                        }
                        break;
                    case DocumentTypes.InvTransfer:
                        {
                            InvTransferInAllocDetail invTransInAllocDetail = invTransInMgr.GetById(p.ID);
                            ConvertInvAssoringToDomain(p, invTransInAllocDetail);
                            invTransInMgr.SaveOrUpdate(invTransInAllocDetail);
                        }
                        break;
                    case DocumentTypes.GR:
                        {
                            GRInvAllocDetail grInvAllocDetail = grInvAllocMgr.GetById(p.ID);
                            ConvertInvAssoringToDomain(p, grInvAllocDetail);
                            grInvAllocMgr.SaveOrUpdate(grInvAllocDetail);
                        }
                        break;
                    default:
                        break;
                }
            }
            // rType selects which detail line's status is recomputed. It should match the RefType
            // of the records just saved, since each status method reads only its own allocation
            // table.
            switch ((DocumentTypes)Convert.ToInt32(rType))
            {
                case DocumentTypes.InvAdjustment://库存调整
                    {
                        setInvAjustmentLineStatus(refDetailID);
                    }
                    break;
                case DocumentTypes.InvTransfer:
                    {
                        setInvTransferLineStatus(refDetailID);
                    }
                    break;
                case DocumentTypes.GR:
                    {
                        setGRInvAllocLineStatus(refDetailID);
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Line status for a GR detail: Close when the allocated quantities exactly use up
        /// QtyReceived, otherwise New.
        /// </summary>
        private void setGRInvAllocLineStatus(int refDetailID)
        {
            GRDetailManager grDetailMgr = new GRDetailManager();
            GRDetail gRDetail = grDetailMgr.GetById(refDetailID);
            GRInvAllocDetailManager grInvAllocMgr = new GRInvAllocDetailManager();
            IList<GRInvAllocDetail> grInvAllocDetail = grInvAllocMgr.GetByGRDetailID(refDetailID);
            // Example: received 10 with allocations 4 and 6 leaves 0 and closes the line;
            // allocations of 4 only leave 6, and allocations of 12 leave -2, and both keep it New.
            decimal surplusQty = gRDetail.QtyReceived;
            foreach (GRInvAllocDetail p in grInvAllocDetail)
            {
                surplusQty = surplusQty - p.QtyAlloc;
            }
            // Exact decimal equality, so any remainder, positive or negative, counts as not fully
            // allocated.
            if (surplusQty == 0)
            {
                gRDetail.LineStatus = Convert.ToInt32(StatusValues.Close);
            }
            else
            {
                gRDetail.LineStatus = Convert.ToInt32(StatusValues.New);
            }
            grDetailMgr.Update(gRDetail);
        }

        /// <summary>
        /// Same remainder rule as the GR version, using the adjustment detail's Qty and each
        /// allocation's Qty.
        /// </summary>
        private void setInvAjustmentLineStatus(int RefDetailID)
        {
            InvAdjustmentDetailManager invAdjustDetailMgr = new InvAdjustmentDetailManager();
            InvAdjustmentDetail invAdjustDetail = invAdjustDetailMgr.GetById(RefDetailID);
            InvAdjustmentAllocDetailManager resInvAdjustDetailMgr = new InvAdjustmentAllocDetailManager();
            IList<InvAdjustmentAllocDetail> invAdjustDetailList = resInvAdjustDetailMgr.GetByInvAdjustmentDetailID(RefDetailID);
            decimal surplusQty = invAdjustDetail.Qty;
            foreach (InvAdjustmentAllocDetail p in invAdjustDetailList)
            {
                surplusQty = surplusQty - p.Qty;
            }
            if (surplusQty == 0)
            {
                invAdjustDetail.LineStatus = Convert.ToInt32(StatusValues.Close);
            }
            else
            {
                invAdjustDetail.LineStatus = Convert.ToInt32(StatusValues.New);
            }
            invAdjustDetailMgr.Update(invAdjustDetail);
        }
        /// <summary>
        /// Precondition: the transfer detail must already be Close or OnHold, otherwise
        /// StatusErrorException is thrown before any allocation is read or any status changes.
        /// </summary>
        private void setInvTransferLineStatus(int RefDetailID)
        {
            InvTransferDetailManager invTransferDetailMgr = new InvTransferDetailManager();
            InvTransferDetail invTransferDetail = invTransferDetailMgr.GetById(RefDetailID);
            if (invTransferDetail.LineStatus != Convert.ToInt32(StatusValues.Close) && invTransferDetail.LineStatus != Convert.ToInt32(StatusValues.OnHold))
            {
                throw new StatusErrorException();
            }
            InvTransferInAllocDetailManager resInvTransferInDetailMgr = new InvTransferInAllocDetailManager();
            IList<InvTransferInAllocDetail> invTransferDetailList = resInvTransferInDetailMgr.GetByInvTransferDetailID(RefDetailID);
            // Example: Qty 5 with in-allocations 2 and 3 leaves 0 and sets OnHold; any other
            // remainder sets Close. These are the reverse of the labels the GR and adjustment
            // methods use.
            decimal surplusQty = invTransferDetail.Qty;
            foreach (InvTransferInAllocDetail p in invTransferDetailList)
            {
                surplusQty = surplusQty - p.Qty;
            }
            if (surplusQty == 0)
            {
                invTransferDetail.LineStatus = Convert.ToInt32(StatusValues.OnHold);
            }
            else
            {
                invTransferDetail.LineStatus = Convert.ToInt32(StatusValues.Close);
            }
            #region 移库 查看来源：Parameter_M移库随机性表___Parameter_E移库度量标准 允许值2（不符合） 则检查确定LotNo 没有则提示（不允许移库到别的LotNo）
            // The lot check runs only when the line has just become fully allocated (OnHold) and
            // the transfer's MMTypeCode is not MoveAssemble.
            if (invTransferDetail.InvTransfer.MMTypeCode != (int)MMTypeValues.MoveAssemble && invTransferDetail.LineStatus == Convert.ToInt32(StatusValues.OnHold))
            {
                // Lot control is the literal "Y". Only the first in-allocation's LotNo decides
                // whether lots were recorded at all.
                if (invTransferDetail.IsLotControl == "Y" && !string.IsNullOrEmpty(invTransferDetailList[0].LotNo))
                {
                    // Select list and query body are passed separately. The query sums BaseQty per
                    // lot on the in side and on the out side for this detail and returns lots
                    // whose two sums differ.
                    string strColums = "select f.lotNo ";
                    // The left join starts from the in side: a lot with in 5 and no out rows gets
                    // out 0 via coalesce and is listed, while a lot present only on the out side
                    // is never listed. The detail Id fills both {0} placeholders.
                    string sql = @" from (
									select m.lotNo, coalesce(m.qty,0) as mqty, coalesce(n.qty,0) as nqty from 
									(
									select b.LotNo,sum(b.BaseQty) as qty from IM_InvTransferInAllocDetail b 
									where b.InvTransferDetailID = {0}
									group by b.LotNo
									) m left join
									(
									select a.LotNo,sum(a.BaseQty) as qty from IM_InvTransferOutAllocDetail a 
									where a.InvTransferDetailID = {0}
									group by a.LotNo
									) n on m.LotNo= n.LotNo 
									) f
									where f.mqty<>f.nqty";
                    PagingOptions pages = PagingOptions.Default;
                    pages.PageSize = 0;
                    string[] columns = new string[] { "LotNo" };
                    // Column names tell the native query which result column maps onto
                    // LotMasterDTO.LotNo; ordering by lot gives a stable list.
                    ZENSANIAList<LotMasterDTO> result = invTransferDetailMgr.GetByNativeSql<LotMasterDTO>(strColums, string.Format(sql, invTransferDetail.Id), "Order by f.lotNo", pages, columns);
                    // Any mismatched lot aborts the save with LotNotMatchException carrying the
                    // lot numbers joined by commas. The status change below is then not written.
                    if (result.Items.Count > 0)
                    {
                        throw new LotNotMatchException(string.Join(",", result.Items.Select(p => p.LotNo).ToArray()));
                    }
                }
            }
            #endregion
            invTransferDetailMgr.Update(invTransferDetail);
        }

        /// <summary>
        /// Reads ids through the loaded navigation objects, so the adjustment, its detail, item and
        /// storage area must all be present.
        /// </summary>
        private void ConvertDomainToInvAssoring(InvAdjustmentAllocDetail domain, TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item)
        {
            item.ID = domain.Id;
            item.RefID = domain.InvAdjustment.Id;
            item.RefDetailID = domain.InvAdjustmentDetail.Id;
            item.ItemID = domain.Item.Id;
            item.BA_StorageAreaID = domain.StorageArea.Id;
            item.LotNo = domain.LotNo;
            item.Location = domain.LocationCode;
            item.UMCode = domain.UMCode;
            item.Qty = domain.Qty;
        }
        private void ConvertDomainToInvAssoring(InvTransferInAllocDetail domain, TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item)
        {
            item.ID = domain.Id;
            item.RefID = domain.InvTransfer.Id;
            item.RefDetailID = domain.InvTransferDetail.Id;
            item.ItemID = domain.Item.Id;
            item.BA_StorageAreaID = domain.StorageArea.Id;
            item.LotNo = domain.LotNo;
            item.Location = domain.LocationCode;
            item.UMCode = domain.UMCode;
            item.Qty = domain.Qty;
        }
        /// <summary>
        /// GR allocation lines expose ItemID and StorageAreaID as scalars, and their quantity is
        /// QtyAlloc.
        /// </summary>
        private void ConvertDomainToInvAssoring(GRInvAllocDetail domain, TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item)
        {
            item.ID = domain.Id;
            item.RefID = domain.GR.Id;
            item.RefDetailID = domain.GRDetail.Id;
            item.ItemID = domain.ItemID;
            item.BA_StorageAreaID = domain.StorageAreaID;
            item.LotNo = domain.LotNo;
            item.Location = domain.LocationCode;
            item.UMCode = domain.UMCode;
            item.Qty = domain.QtyAlloc;
        }
        /// <summary>
        /// Each reference is reloaded by id through a freshly created manager, so the ids in the
        /// DTO must exist.
        /// </summary>
        private void ConvertInvAssoringToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item, InvAdjustmentAllocDetail domain)
        {
            InvAdjustmentManager invAdjMgr = new InvAdjustmentManager();
            domain.InvAdjustment = invAdjMgr.GetById(item.RefID);
            InvAdjustmentDetailManager invAdjDeMgr = new InvAdjustmentDetailManager();
            domain.InvAdjustmentDetail = invAdjDeMgr.GetById(item.RefDetailID);
            ItemManager itemMgr = new ItemManager();
            domain.Item = itemMgr.GetById(item.ItemID);
            StdItemManager stdItemMgr = new StdItemManager();
            domain.StdItem = stdItemMgr.GetById(item.StdItemID);
            // The inventory summary link is always reset to 0 here, on create and on update.
            domain.InvSummaryID = 0;//没有库存摘要表的信息
            StorageAreaManager storageMgr = new StorageAreaManager();
            domain.StorageArea = storageMgr.GetById(item.BA_StorageAreaID);
            domain.LotNo = item.LotNo;
            domain.LocationCode = item.Location;
            domain.UMCode = item.UMCode;
            domain.Qty = item.Qty;
            // BaseQty is set to the same value as Qty with no unit conversion, so UMCode does not
            // affect the stored base quantity.
            domain.BaseQty = item.Qty;

        }
        private void ConvertInvAssoringToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item, InvTransferInAllocDetail domain)
        {
            InvTransferManager invTransMgr = new InvTransferManager();
            domain.InvTransfer = invTransMgr.GetById(item.RefID);
            InvTransferDetailManager invTransDeMgr = new InvTransferDetailManager();
            domain.InvTransferDetail = invTransDeMgr.GetById(item.RefDetailID);
            ItemManager itemMgr = new ItemManager();
            domain.Item = itemMgr.GetById(item.ItemID);
            StdItemManager stdItemMgr = new StdItemManager();
            domain.StdItem = stdItemMgr.GetById(item.StdItemID);
            domain.InvSummaryID = 0;//没有库存摘要表的信息
            StorageAreaManager storageMgr = new StorageAreaManager();
            domain.StorageArea = storageMgr.GetById(item.BA_StorageAreaID);
            domain.LotNo = item.LotNo;
            domain.LocationCode = item.Location;
            domain.UMCode = item.UMCode;
            domain.Qty = item.Qty;
            domain.BaseQty = item.Qty;
        }
        /// <summary>
        /// GR lines take item, standard item and storage area as plain ids. Both BaseQtyAlloc and
        /// QtyAlloc receive the DTO quantity unconverted.
        /// </summary>
        private void ConvertInvAssoringToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAssoringDTO item, GRInvAllocDetail domain)
        {
            GRManager grInvAllocDetailMgr = new GRManager();
            domain.GR = grInvAllocDetailMgr.GetById(item.RefID);
            GRDetailManager grDetailMgr = new GRDetailManager();
            domain.GRDetail = grDetailMgr.GetById(item.RefDetailID);
            domain.ItemID = item.ItemID;
            domain.StdItemID = item.StdItemID;
            domain.StorageAreaID = item.BA_StorageAreaID;
            domain.LotNo = item.LotNo;
            domain.LocationCode = item.Location;
            domain.UMCode = item.UMCode;
            domain.BaseQtyAlloc = item.Qty;
            domain.QtyAlloc = item.Qty;
        }
        #endregion

        #region InvAssoringForTransferOut
        /// <summary>
        /// 检查分配过的数量是否小于分配前验证的数量 如果小于 则操作有问题
        /// </summary>
        /// <param name="InvTransferDetailID"></param>
        /// <param name="checkList"></param>
        /// <returns></returns>
        public bool CheckQtyByLotNo(int InvTransferDetailID, List<InvAssoringDTO> checkList, out string errorMsg)
        {
            InvTransferDetailManager mgr = new InvTransferDetailManager();
            InvTransferDetail invDetail = mgr.GetById(InvTransferDetailID);
            int i = 0;
            string strLotNo = "";
            // Walks the out-allocation lines of the transfer detail and compares each with the
            // summed quantities of checkList entries that have the same LotNo.
            foreach (InvTransferOutAllocDetail p in invDetail.InvTransferDetailInvTransferOutAllocDetails)
            {
                // Example: out lot A of 5 against check entries A 3 and A 4 gives 5 - 7 = -2 and
                // flags A. An out lot with no matching entries subtracts 0, so it is flagged only
                // if its own Qty is negative. Check entries for lots with no out line are not
                // examined.
                if (p.Qty - checkList.Where(ve => ve.LotNo == p.LotNo).Sum(ve => ve.Qty) < 0)
                {
                    i++;
                    // Each flagged lot is prefixed with a comma, so the message starts with one,
                    // for example ",A,B"; a lot on several out lines is listed once per line.
                    strLotNo = strLotNo + "," + p.LotNo;
                }
            }
            errorMsg = strLotNo;
            // True only when no out line was flagged; errorMsg is empty in that case.
            return i == 0;
        }
        #endregion


    }
}
