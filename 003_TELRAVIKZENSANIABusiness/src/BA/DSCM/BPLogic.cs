/*
 * Provides static business-layer operations over business-partner (BP) records and order partners.
 * Reads load domain objects through a manager's LoadById or GetByCriteria and map them to DTOs
 * with the matching factory. Writes map DTOs back to domain objects and pass them to a manager.
 * Customer and supplier BPs are kept as mirrored pairs: when one side is created, a counterpart is
 * created with EntityID and PartnerEntityID swapped and OriginalBPID set to the first record's Id.
 * DeleteBPLists follows that OriginalBP link to delete both records of a pair together. The class
 * holds no state, and each method creates its own managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.BA.DSCM;

using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.Factory.SD;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.DSCM;
using TELRAVIK.Framework.Exception.Business;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS;
using TELRAVIK.ZENSANIA.Business.Factory.BA.OS;
using WorkGroupManager = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupManager;
using WorkGroupDetailManager = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.WorkGroupDetailManager;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.Business.Factory.PU;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using EntityFactory = TELRAVIK.ZENSANIA.Business.Factory.BA.OS.EntityFactory;
using WarehouseFactory = TELRAVIK.ZENSANIA.Business.Factory.BA.OS.WarehouseFactory;

namespace TELRAVIK.ZENSANIA.Business.BA.DSCM
{
    /// <summary>
    /// Holds only static methods and no fields, so each call works with fresh manager instances and
    /// nothing carries over between calls.
    /// </summary>
    public class BPLogic
    {
        /// <summary>
        /// This function helps to get the BP list by specified Criteria
        /// </summary>
        /// <param name="pagingOption">Paging Option to control the page size and which page</param>
        /// <param name="filters">a list of filter criterion</param>
        /// <returns>bp list with total count</returns>
        public static ZENSANIAList<BPDTO> GetBPSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            BPManager manager = new BPManager();
            ZENSANIAList<BPDTO> result = new ZENSANIAList<BPDTO>();
            // The manager applies both the paging options and the filters, so only one page of
            // domain objects comes back.
            var entitys = manager.GetByCriteria(pagingOption, filters);
            entitys.Items.Select(p => BPFactory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
            // The count is taken from the manager's result, not from the number of items converted
            // for this page.
            result.TotalRecordCount = entitys.TotalRecordCount;
            return result;
        }

        /// <summary>
        /// Get BP By Id
        /// </summary>
        /// <param name="bpId">BpId</param>
        /// <returns></returns>
        public static BPDTO GetBpById(int bpId)
        {
            BPDTO dto = new BPDTO();
            BPManager manager = new BPManager();
            BP domain = manager.LoadById(bpId);
            // If no record matches, the default-constructed DTO from above is returned instead of
            // null.
            if (domain != null)
            {
                dto = BPFactory.ConvertDomainToDTO(domain);
            }
            return dto;
        }

        /// <summary>
        /// Add order partners
        /// </summary>
        /// <param name="dtos"></param>
        public static void AddOrderPartner(List<OrderPartnerDTO> dtos)
        {
            OrderPartnerManager manager = new OrderPartnerManager();
            // Each DTO is converted and saved on its own, in list order, using the same manager.
            foreach (OrderPartnerDTO dto in dtos)
            {
                OrderPartner orderPartner = OrderPartnerFactory.ConvertDTOToDomain(dto);
                manager.Save(orderPartner);
            }
        }

        /// <summary>
        /// Update Order Partners
        /// </summary>
        /// <param name="dtos"></param>
        public static void UpdateOrderPartner(List<OrderPartnerDTO> dtos)
        {
            OrderPartnerManager manager = new OrderPartnerManager();
            foreach (OrderPartnerDTO dto in dtos)
            {
                OrderPartner orderPartner = OrderPartnerFactory.ConvertDTOToDomain(dto);
                manager.Update(orderPartner);
            }
        }

        /// <summary>
        /// Delete Order Partners
        /// </summary>
        /// <param name="dtos"></param>
        public static void DeleteOrderPartner(List<OrderPartnerDTO> dtos)
        {
            OrderPartnerManager manager = new OrderPartnerManager();
            foreach (OrderPartnerDTO dto in dtos)
            {
                // The full conversion is done here only to get the Id that Delete takes.
                OrderPartner orderPartner = OrderPartnerFactory.ConvertDTOToDomain(dto);
                manager.Delete(orderPartner.Id);
            }
        }

        public static SupplierBPDTO GetSupplierBPById(int bpId)
        {
            SupplierBPManager manager = new SupplierBPManager();
            SupplierBPDTO dto = new SupplierBPDTO();
            SupplierBP supplierBP = new SupplierBP();
            // The placeholder SupplierBP above is replaced by whatever LoadById returns, and that
            // result goes straight to the factory.
            supplierBP = manager.LoadById(bpId);
            dto = BPFactory.ConvertSupplierBPDomainToDTO(supplierBP);
            return dto;
        }

        public static CustomerBPDTO GetCustomerBPById(int bpId)
        {
            CustomerBPManager manager = new CustomerBPManager();
            CustomerBPDTO dto = new CustomerBPDTO();
            CustomerBP customerBP = new CustomerBP();
            // The placeholder CustomerBP above is replaced by whatever LoadById returns, and that
            // result goes straight to the factory.
            customerBP = manager.LoadById(bpId);
            dto = BPFactory.ConvertCustomerBPDomainToDTO(customerBP);
            return dto;
        }

        public static SupplierBPDTO SaveOrUpdateSupplierBP(SupplierBPDTO dto)
        {
            SupplierBPManager manager = new SupplierBPManager();
            SupplierManager suppliermanager = new SupplierManager();
            BPManager bpmanager = new BPManager();
            // An Id of 0 means a new record. Any other Id loads the stored SupplierBP so its
            // fields can be overwritten from the DTO.
            SupplierBP supplerBP = dto.Id.Equals(0) ? new SupplierBP() : new SupplierBPManager().LoadById(dto.Id);
            // For an existing record, the DTO is copied onto the loaded BP and onto the BASupplier
            // already attached to it, and the BP is saved through SupplierBPManager.
            if (dto.Id != 0)
            {
                BPFactory.ConvertSupplierDTOToDomain(supplerBP, dto);
                SupplierFactory.ConvertDTOToDomain(supplerBP.BASupplier, dto.BASupplier);
                manager.SaveOrUpdate(supplerBP);
            }
            else
            {
                BPFactory.ConvertSupplierDTOToDomain(supplerBP, dto);
                // For a new record, the SupplierBP is not saved directly. It is attached to a
                // fresh Supplier, and that Supplier is saved through SupplierManager.
                Supplier supplier = new Supplier();
                SupplierFactory.ConvertDTOToDomain(supplier, dto.BASupplier);
                supplier.SupplierBP = supplerBP;

                suppliermanager.SaveOrUpdate(supplier);
            }
            // The Id is written back into the caller's own DTO object. CreateDefaultBP and the
            // relation methods depend on this to read the new Id after the call.
            dto.Id = supplerBP.Id;
            return dto;
        }

        public static CustomerBPDTO SaveOrUpdateCustomerBP(CustomerBPDTO dto)
        {
            CustomerBPManager manager = new CustomerBPManager();
            CustomerManager customermanager = new CustomerManager();
            BPManager bpmanager = new BPManager();
            // Works the same way as the supplier version: an Id of 0 builds a new CustomerBP, and
            // any other Id loads the stored one.
            CustomerBP customerBP = dto.Id.Equals(0) ? new CustomerBP() : new CustomerBPManager().LoadById(dto.Id);
            if (dto.Id != 0)
            {
                BPFactory.ConvertCustomerDTOToDomain(customerBP, dto);
                CustomerFactory.ConvertDTOToDomain(customerBP.BACustomer, dto.BACustomer);
                manager.SaveOrUpdate(customerBP);
            }
            else
            {
                // For a new record, the CustomerBP is attached to a fresh Customer, and the
                // Customer is saved. The BP itself is never saved directly on this path.
                BPFactory.ConvertCustomerDTOToDomain(customerBP, dto);
                Customer customer = new Customer();
                CustomerFactory.ConvertDTOToDomain(customer, dto.BACustomer);
                customer.CustomerBP = customerBP;
                customermanager.SaveOrUpdate(customer);
            }
            // The new Id is written into the caller's DTO, so callers that ignore the return value
            // can still read it.
            dto.Id = customerBP.Id;
            return dto;
        }

        public static void CreateDefaultBP(BPDTO dto)
        {
            // Code 10 creates the customer record first and then the mirrored supplier record.
            // Code 20 does the reverse. Any other code creates nothing. Example: with EntityID 5,
            // PartnerEntityID 8 and code 10, the customer record is 5→8 and the supplier record is
            // 8→5, with OriginalBPID set to the customer record's new Id.
            if (dto.GlobalPRCode == 10)
            {
                CustomerBPDTO customerDto = new CustomerBPDTO();
                customerDto.OwnerEntityID = dto.OwnerEntityID;
                customerDto.EntityID = dto.EntityID;
                customerDto.PartnerEntityID = dto.PartnerEntityID;
                customerDto.Status = dto.Status;
                SaveOrUpdateCustomerBP(customerDto);

                SupplierBPDTO supplierDto = new SupplierBPDTO();
                supplierDto.OwnerEntityID = dto.OwnerEntityID;
                supplierDto.EntityID = dto.PartnerEntityID;
                supplierDto.PartnerEntityID = dto.EntityID;
                supplierDto.Status = dto.Status;
                // customerDto.Id holds the new Id only because SaveOrUpdateCustomerBP wrote it
                // into this same object.
                supplierDto.OriginalBPID = customerDto.Id;
                SaveOrUpdateSupplierBP(supplierDto);
            }
            else if (dto.GlobalPRCode == 20)
            {
                SupplierBPDTO supplierDto = new SupplierBPDTO();
                supplierDto.OwnerEntityID = dto.OwnerEntityID;
                supplierDto.EntityID = dto.EntityID;
                supplierDto.PartnerEntityID = dto.PartnerEntityID;
                supplierDto.Status = dto.Status;
                SaveOrUpdateSupplierBP(supplierDto);

                CustomerBPDTO customerDto = new CustomerBPDTO();
                customerDto.OwnerEntityID = dto.OwnerEntityID;
                customerDto.EntityID = dto.PartnerEntityID;
                customerDto.PartnerEntityID = dto.EntityID;
                customerDto.Status = dto.Status;
                // supplierDto.Id was filled in by SaveOrUpdateSupplierBP in the call above.
                customerDto.OriginalBPID = supplierDto.Id;
                SaveOrUpdateCustomerBP(customerDto);
            }
        }

        public static CustomerBPDTO SaveOrUpdateCustomerRelation(CustomerBPDTO dto)
        {
            // The duplicate check runs only for new records. It looks for an existing BP with the
            // same entity, the same partner and code 10. It throws before anything is saved, so no
            // partial pair is created.
            if (dto.Id == 0)
            {
                bool result = false;
                result = ValidateIsExistsBP(dto.EntityID, dto.PartnerEntityID, 10);
                if (result)
                {
                    throw new DataDuplicateException("Customer");
                }

            }
            // The Id must be captured before saving, because SaveOrUpdateCustomerBP overwrites
            // dto.Id. Without this, the new-record test below would see the new Id and the
            // mirrored supplier would never be created.
            int customer_Id = dto.Id;
            SaveOrUpdateCustomerBP(dto);
            if (customer_Id == 0)
            {
                SupplierBPDTO supplierDto = new SupplierBPDTO();
                supplierDto.OwnerEntityID = dto.OwnerEntityID;
                supplierDto.EntityID = dto.PartnerEntityID;
                supplierDto.PartnerEntityID = dto.EntityID;
                supplierDto.Status = dto.Status;
                // By this point dto.Id holds the Id of the customer record just created, which
                // links the mirror back to it.
                supplierDto.OriginalBPID = dto.Id;
                SaveOrUpdateSupplierBP(supplierDto);
            }
            return dto;
        }

        public static SupplierBPDTO SaveOrUpdateSupplierRelation(SupplierBPDTO dto)
        {
            if (dto.Id == 0)
            {
                bool result = false;
                // This is the supplier-side duplicate check, using code 20. It also applies only
                // when Id is 0.
                result = ValidateIsExistsBP(dto.EntityID, dto.PartnerEntityID, 20);
                if (result)
                {
                    throw new DataDuplicateException("Supplier");
                }

            }
            // The original Id is kept for the same reason as in the customer version: the save
            // replaces dto.Id.
            int supplier_Id = dto.Id;
            SaveOrUpdateSupplierBP(dto);
            if (supplier_Id == 0)
            {
                CustomerBPDTO cutomerDto = new CustomerBPDTO();
                cutomerDto.OwnerEntityID = dto.OwnerEntityID;
                cutomerDto.EntityID = dto.PartnerEntityID;
                cutomerDto.PartnerEntityID = dto.EntityID;
                cutomerDto.Status = dto.Status;
                // dto.Id is now the new supplier record's Id, so the customer mirror points back
                // to it.
                cutomerDto.OriginalBPID = dto.Id;
                SaveOrUpdateCustomerBP(cutomerDto);
            }
            return dto;
        }

        public static void DeleteBPLists(List<int> bpIds)
        {
            // A null or empty list returns without contacting the database.
            if (bpIds == null || bpIds.Count == 0)
                return;
            BPManager bpManager = new BPManager();
            BP bp = new BP();
            List<int> bpRelaIds = new List<int>();
            foreach (int bpid in bpIds)
            {
                // For each BP with code 10 or 20, this looks for the record whose OriginalBP is
                // this BP, which is the mirror created by the relation methods. Only the first
                // match is queued for deletion.
                bp = bpManager.LoadById(bpid);
                if (bp != null)
                {
                    if (bp.GlobalPRCode == 10 ||
                        bp.GlobalPRCode == 20)
                    {
                        List<Filter> filtersBP = new List<Filter>();
                        filtersBP.Add(Filter.Equal("OriginalBP.Id",bpid));
                        var RelationBP = bpManager.GetByCriteria(filtersBP);
                        if (RelationBP != null && RelationBP.Items.Count > 0)
                        {
                            bpRelaIds.Add(RelationBP.Items[0].Id);
                        }
                    }
                }
                // The requested id is always queued, even when LoadById found nothing. Example:
                // for input [7], where record 7 has code 10 and record 9 has OriginalBP 7, the
                // delete list is [9, 7]. Passing 9 alone finds no record pointing at it, so only 9
                // is queued.
                bpRelaIds.Add(bpid);
            }

            bpManager = new BPManager();
            // All ids are deleted in one call after the loop, so nothing is removed until every
            // mirror lookup has finished.
            bpManager.Delete(bpRelaIds);


        }

        public static List<ContactDTO> GetContactListsByFilter(List<Filter> filters)
        {
            ContactManager manager = new ContactManager();
            ZENSANIAList<Contact> entitys = new ZENSANIAList<Contact>();
            // This query is unpaged. The converted items are returned as a plain list, and the
            // total count is dropped.
            entitys = manager.GetByCriteria(filters);
            return entitys.Items.Select(p => EntityFactory.ConvertContactDomainToDTO(p)).ToList();
        }

        public static List<StorageAreaSummaryDTO> GetStorageAreaByFilter(List<Filter> filters)
        {
            StorageAreaManager manager = new StorageAreaManager();
            ZENSANIAList<StorageArea> entitys = new ZENSANIAList<StorageArea>();
            // This query is unpaged. The storage areas are mapped to summary DTOs, and the list
            // wrapper's count is discarded.
            entitys = manager.GetByCriteria(filters);
            return entitys.Items.Select(p => WarehouseFactory.ConvertStorageDomainToDTO(p)).ToList();
        }

        public static List<WorkGroupDTO> GetWorkGroupByFilter(List<Filter> filters)
        {
            WorkGroupManager manager = new WorkGroupManager();
            ZENSANIAList<WorkGroup> entitys = new ZENSANIAList<WorkGroup>();
            // This query is unpaged. Only the converted items are returned.
            entitys = manager.GetByCriteria(filters);
            return entitys.Items.Select(p => WorkGroupFactory.ConvertDomainToDTO(p)).ToList();
        }

        public static List<KeyValuePair<int, string>> GetContactByWorkGroup(int workGroupId)
        {
            WorkGroupDetailManager Workmanager = new WorkGroupDetailManager();
            // Each detail row in the work group produces one pair of contact Id and contact name.
            // Duplicates are not removed.
            return Workmanager.LINQ.Where(p => p.WorkGroup.Id == workGroupId)
                .Select(p => new KeyValuePair<int, string>(p.Contact.Id, p.Contact.ContactName)).ToList();
        }

        /// <summary>
        /// Get Order Type By Filter 
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static List<OrderTypeDTO> GetOrderTypeByFilters(List<Filter> filters)
        {
            OrderTypeManager manager = new OrderTypeManager();
            // The SD business-object namespace is not imported, so the OrderType type name is
            // written out in full.
            ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.OrderType> result = new ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects.OrderType>();
            // The empty list created above is replaced by the manager's result.
            result = manager.GetByCriteria(filters);
            return result.Items.Select(p => OrderTypeFactory.ConvertDomainToDTO(p)).ToList();
        }

        public static bool ValidateIsExistsBP(int entityId, int partnerId, int prCode)
        {
            BPManager manager = new BPManager();
            // All three conditions must match, and the direction matters. A check for entity 5 and
            // partner 8 does not match a record stored as entity 8 and partner 5.
            List<Filter> filters = new List<Filter>()
               {
                   Filter.Equal("Entity.Id",entityId),
                   Filter.Equal("PartnerEntity.Id",partnerId),
                   Filter.Equal("GlobalPRCode",prCode)
               };
            ZENSANIAList<BP> result = manager.GetByCriteria(filters);
            // The method returns true if any record matches. It does not report how many records
            // match.
            if (result.Items.Count > 0)
            {
                return true;
            }
            return false;
        }







        public static BP GetBP(int entityId, int partnerId, int prCode)
        {
            BPManager manager = new BPManager();
            List<Filter> filters = new List<Filter>()
               {
                   Filter.Equal("Entity.Id",entityId),
                   Filter.Equal("PartnerEntity.Id",partnerId),
                   Filter.Equal("GlobalPRCode",prCode)
               };
            ZENSANIAList<BP> result = manager.GetByCriteria(filters);
            // When there is no match, a new unsaved BP is returned rather than null, and only the
            // first match is used when there are several.
            if (result.Items.Count > 0)
            {
                return result.Items[0];
            }
            return new BP();
        }

        public static SupplierBPDTO GetSupplerBP(int entityId, int partnerId, int prCode)
        {
            BPManager manager = new BPManager();
            List<Filter> filters = new List<Filter>()
               {
                   Filter.Equal("Entity.Id",entityId),
                   Filter.Equal("PartnerEntity.Id",partnerId),
                   Filter.Equal("GlobalPRCode",prCode)
               };
            // The triple lookup finds only the base BP's Id. The supplier view is then reloaded
            // through GetSupplierBPById. If nothing matches, an empty DTO is returned. prCode is
            // taken as given and is not forced to 20.
            SupplierBPDTO dto = new SupplierBPDTO();
            ZENSANIAList<BP> result = manager.GetByCriteria(filters);
            if (result.Items.Count > 0)
            {
                dto = GetSupplierBPById(result.Items[0].Id);
            }
            return dto;
        }

        public static CustomerBPDTO GetCustomerBP(int entityId, int partnerId, int prCode)
        {
            BPManager manager = new BPManager();
            List<Filter> filters = new List<Filter>()
               {
                   Filter.Equal("Entity.Id",entityId),
                   Filter.Equal("PartnerEntity.Id",partnerId),
                   Filter.Equal("GlobalPRCode",prCode)
               };
            // Matches the supplier lookup: the base BP is found by the triple and reloaded as a
            // customer, and an empty DTO is returned when nothing matches.
            CustomerBPDTO dto = new CustomerBPDTO();
            ZENSANIAList<BP> result = manager.GetByCriteria(filters);
            if (result.Items.Count > 0)
            {
                dto = GetCustomerBPById(result.Items[0].Id);
            }
            return dto;
        }

        public static ZENSANIAList<BPDTO> GetPartner(int BpId, List<Filter> filters, int PartnerType)
        {
            BPManager manager = new BPManager();
            // The BP is loaded only to read its EntityID and PartnerEntityID for the filters that
            // follow.
            BPDTO dto = BPFactory.ConvertDomainToDTO(manager.LoadById(BpId));
            // The conditions are appended to the caller's filters list, so that list is changed
            // for the caller. Type 10 matches the same partner entity with code 10. Type 20
            // matches the same entity with code 10. Type 30 matches the same partner entity with
            // code 20. Any other type leaves only the caller's filters.
            if (PartnerType == 10)
            {
                filters.Add(Filter.Equal("PartnerEntity.Id", dto.PartnerEntityID));
                filters.Add(Filter.Equal("GlobalPRCode", 10));
            }
            if (PartnerType == 20)
            {
                filters.Add(Filter.Equal("Entity.Id", dto.EntityID));
                filters.Add(Filter.Equal("GlobalPRCode", 10));
            }
            if (PartnerType == 30)
            {
                filters.Add(Filter.Equal("PartnerEntity.Id", dto.PartnerEntityID));
                filters.Add(Filter.Equal("GlobalPRCode", 20));
            }

            ZENSANIAList<BPDTO> list2 = new ZENSANIAList<BPDTO>();
            // No paging options are passed here, unlike GetBPSummary.
            var entitys = manager.GetByCriteria(filters);
            list2.Items = entitys.Items.Select(p => BPFactory.ConvertDomainToDTO(p)).ToList();
            list2.TotalRecordCount = entitys.TotalRecordCount;
            return list2;
        }

        /// <summary>
        /// Get Order PArtner Summary 
        /// </summary>
        /// <param name="pagingOption"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        public static ZENSANIAList<OrderPartnerDTO> GetOrderPartnerSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            OrderPartnerManager manager = new OrderPartnerManager();
            ZENSANIAList<OrderPartnerDTO> result = new ZENSANIAList<OrderPartnerDTO>();
            // This follows GetBPSummary: the manager returns one page, the items are converted,
            // and the manager's count is copied over.
            var entitys = manager.GetByCriteria(pagingOption, filters);
            entitys.Items.Select(p => OrderPartnerFactory.ConvertDomainToDTO(p)).Each(p => result.Items.Add(p));
            result.TotalRecordCount = entitys.TotalRecordCount;
            return result;
        }

        public static OrderPartnerListDTO GetOrderPartner(int buyerID,int sellerID)
        {
            OrderPartnerListDTO dto = new OrderPartnerListDTO();

            //Get My Entity DTO
            EntityDTO myEntity = new EntityDTO();
            // Both entities are loaded first, because each list below starts from one or both of
            // them.
            myEntity = TELRAVIK.ZENSANIA.Business.BA.OS.EntityLogic.GetEntityById(buyerID);

            EntityDTO supplierEntity = new EntityDTO();
            supplierEntity = TELRAVIK.ZENSANIA.Business.BA.OS.EntityLogic.GetEntityById(sellerID);

            OrderPartnerManager manager = new OrderPartnerManager();
            List<OrderPartner> orderPartners = new List<OrderPartner>();
            List<Filter> filters = new List<Filter>();
            // PartnerType 20 rows for this buyer and seller pair supply the extra ship-from
            // entities.
            filters.Add(Filter.Equal("EntityID", buyerID));
            filters.Add(Filter.Equal("PartnerEntityID", sellerID));
            filters.Add(Filter.Equal("GlobalPRCode", 20));
            filters.Add(Filter.Equal("PartnerType", 20));
            orderPartners = manager.GetByCriteria(filters).Items;

            List<EntityDTO> shipFrm = new List<EntityDTO>();
            // The seller is always first in ShipFrom. Each matching row then adds its
            // OrderPartnerEntityID, with one GetEntityById call per row.
            shipFrm.Add(supplierEntity);
            foreach (OrderPartner po in orderPartners)
            {
                EntityDTO entity = TELRAVIK.ZENSANIA.Business.BA.OS.EntityLogic.GetEntityById(po.OrderPartnerEntityID);
                shipFrm.Add(entity);
            }

            dto.ShipFrom = shipFrm;

            OrderPartnerManager manager2 = new OrderPartnerManager();
            List<OrderPartner> orderPartners2 = new List<OrderPartner>();
            filters = new List<Filter>();
            filters.Add(Filter.Equal("EntityID", buyerID));
            filters.Add(Filter.Equal("PartnerEntityID", sellerID));
            filters.Add(Filter.Equal("GlobalPRCode", 20));
            // PartnerType 30 rows add ship-to entities after the buyer. Example: a single matching
            // row gives ShipTo as [buyer, that row's entity].
            filters.Add(Filter.Equal("PartnerType", 30));
            orderPartners2 = manager.GetByCriteria(filters).Items;

            List<EntityDTO> shipTo = new List<EntityDTO>();
            shipTo.Add(myEntity);
            foreach (OrderPartner po in orderPartners2)
            {
                EntityDTO entity = TELRAVIK.ZENSANIA.Business.BA.OS.EntityLogic.GetEntityById(po.OrderPartnerEntityID);
                shipTo.Add(entity);
            }

            dto.ShipTo = shipTo;

            OrderPartnerManager manager3 = new OrderPartnerManager();
            List<OrderPartner> orderPartners3 = new List<OrderPartner>();
            filters = new List<Filter>();
            filters.Add(Filter.Equal("EntityID", buyerID));
            filters.Add(Filter.Equal("PartnerEntityID", sellerID));
            filters.Add(Filter.Equal("GlobalPRCode", 20));
            // PartnerType 40 rows add bill-to entities after the buyer.
            filters.Add(Filter.Equal("PartnerType", 40));
            orderPartners3 = manager.GetByCriteria(filters).Items;

            List<EntityDTO> billTo = new List<EntityDTO>();
            billTo.Add(myEntity);
            foreach (OrderPartner po in orderPartners3)
            {
                EntityDTO entity = TELRAVIK.ZENSANIA.Business.BA.OS.EntityLogic.GetEntityById(po.OrderPartnerEntityID);
                billTo.Add(entity);
            }

            dto.BillTo = billTo;

            // The carrier list is not queried. It always contains the buyer and then the seller.
            List<EntityDTO> carrier = new List<EntityDTO>();
            carrier.Add(myEntity);
            carrier.Add(supplierEntity);
            dto.Carrier = carrier;

            return dto;
        }
    }
}
