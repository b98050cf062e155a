/*
 * Maps storage areas between the persisted domain object and its transfer object, in both
 * directions. Domain-to-DTO flattens the related user, entity and warehouse references to their
 * ids. The list overload maps each item and keeps the total record count for paging. DTO-to-domain
 * starts from a new object when the id is 0 and otherwise from the record loaded by
 * StorageAreaManager, then copies the editable fields and reloads related entities by id. The
 * single-argument overloads create or load the target and pass it to the two-argument overloads,
 * which do the copying.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class StorageAreaFactory
    {
         #region Fields Define
        private static Func<StorageArea, StorageAreaDTO> _convertDomainToDTOExtended = null;
        #endregion Fields Define

        #region Private Methods

        private static void OnConvertDomainToDTOCompleted(StorageArea domain, StorageAreaDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(StorageAreaDTO dto, StorageArea domain)
        {   
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Convert StorageArea Domain to StorageAreaDTO
        /// </summary>
        /// <param name="domain">Domain data</param>
        /// <returns>DTO data</returns>
        public static StorageAreaDTO ConvertDomainToDTO(StorageArea domain)
        {
            // A null domain yields null, so callers can map optional references without checking
            // first.
            if (domain == null) return null;

            StorageAreaDTO dto = new StorageAreaDTO();
            // Fills the new DTO in place; the two-argument overload does all the field copying.
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// Convert StorageArea Domain to StorageAreaDTO
        /// </summary>
        /// <param name="domain">Domain data</param>
        /// <param name="dto">DTO data</param>
        public static void ConvertDomainToDTO(StorageArea domain, StorageAreaDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new StorageAreaDTO();

            dto.Id = domain.Id;
            dto.StorageAreaCode = domain.StorageAreaCode;
            dto.StorageAreaName = domain.StorageAreaName;
            dto.StorageAreaDesc = domain.StorageAreaDesc;
            dto.ATP = domain.ATP;
            dto.Net = domain.Net;
            dto.DemandGroupCode = domain.DemandGroupCode;
            dto.IsSystem = domain.IsSystem;
            dto.Status = domain.Status;
            dto.LevelCode = domain.LevelCode;
            // CreatedUser, UpdatedUser, BGEntity and Entity are dereferenced without checks, so
            // the domain object must have all four loaded; only Warehouse may be absent.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.BGID = domain.BGEntity.Id;
            dto.EntityID = domain.Entity.Id;
            // A missing warehouse maps to a null WarehouseID rather than 0, and the reverse
            // mapping reads null as no warehouse.
            dto.WarehouseID = (domain.Warehouse == null) ? (int?)null : domain.Warehouse.Id;
			      OnConvertDomainToDTOCompleted(domain, dto);

            return;
        }

        /// <summary>
        /// Convert StorageArea Domain list to StorageAreaDTO list
        /// </summary>
        /// <param name="lstDomain">Domain data list</param>
        /// <returns>DTO data list</returns>
        public static ZENSANIAList<StorageAreaDTO> ConvertDomainToDTO(ZENSANIAList<StorageArea> lstDomain)
        {
            // Each item goes through the single-object overload, so a null item becomes a null
            // entry. TotalRecordCount is copied from the source rather than counted, so a page of
            // 20 items out of 350 records still reports 350.
            var newLstdto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            ZENSANIAList<StorageAreaDTO> eastDtoList = new ZENSANIAList<StorageAreaDTO>(newLstdto)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
            return eastDtoList;
        }

        /// <summary>
        /// Convert StorageAreaDTO to StorageArea Domain
        /// </summary>
        /// <param name="dto">StorageAreaDTO</param>
        /// <returns>StorageArea Domain</returns>
        public static StorageArea ConvertDTOToDomain(StorageAreaDTO dto)
        {
            if (dto == null) return null;
            // An Id of 0 marks a new storage area; any other Id loads the stored record, so fields
            // the DTO does not carry keep their saved values.
            StorageArea domain = object.Equals(dto.Id, 0) ? new StorageArea() : (new StorageAreaManager()).LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert StorageAreaDTO to StorageArea Domain
        /// </summary>
        /// <param name="dto">StorageAreaDTO</param>
        /// <param name="domain">StorageArea Domain</param>
        public static void ConvertDTOToDomain(StorageAreaDTO dto, StorageArea domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0) ? new StorageArea() : (new StorageAreaManager()).LoadById(dto.Id);

            // Id and the created and updated user and date fields are not copied here; they stay
            // as loaded, or as defaulted on a new object.
            domain.StorageAreaCode = dto.StorageAreaCode;
            domain.StorageAreaName = dto.StorageAreaName;
            domain.StorageAreaDesc = dto.StorageAreaDesc;
            domain.ATP = dto.ATP;
            domain.Net = dto.Net;
            domain.DemandGroupCode = dto.DemandGroupCode;
            domain.IsSystem = dto.IsSystem;
            domain.Status = dto.Status;
            domain.LevelCode = dto.LevelCode;
            EntityManager bgManager = new EntityManager();
            // BGEntity and Entity are both looked up through EntityManager, using BGID and
            // EntityID respectively.
            domain.BGEntity = bgManager.LoadById(dto.BGID);
            EntityManager entityManager = new EntityManager();
            domain.Entity = entityManager.LoadById(dto.EntityID);
            WarehouseManager warehouseManager = new WarehouseManager();
            // A null WarehouseID clears any warehouse on a loaded record. A value reloads the
            // warehouse, so WarehouseID 7 sets the Warehouse that LoadById(7) returns.
            domain.Warehouse = dto.WarehouseID.HasValue ? warehouseManager.LoadById(dto.WarehouseID.Value) : null;
            OnConvertDTOToDomainCompleted(dto, domain);
            return;
        }
        #endregion Public Methods 
    }
}
