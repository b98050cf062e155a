/*
 * Maps warehouses between the domain object and its transfer object. The mapping carries code,
 * name, description, location admin type, address ID, dimensions with their unit codes, average
 * temperature and humidity, status and level code. Each single-item method returns null for null
 * input; otherwise it builds the target and delegates to the two-argument overload, which copies
 * field by field. The list overload converts each element through the single-item method and keeps
 * the source list's total record count. The two owning entities are flattened to BGID and EntityID
 * going out and reloaded through the entity manager coming in. A DTO Id of 0 gives a new
 * warehouse, and any other Id loads the stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class WarehouseFactory
    {
        /// <summary>
        /// Converts to warehousedto from warehouse.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static WarehouseDTO ConvertDomainToDTO(Warehouse domain)
        {
            if (domain == null)
            {
                return null;
            }
            else
            {
                WarehouseDTO dto = new WarehouseDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
        }

        /// <summary>
        /// Called when [update warehouse domain to warehouse dto].
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(Warehouse domain, WarehouseDTO dto)
        {
            if (domain == null)
            {
                return;
            }
            else
            {
                if (dto == null)
                {
                    dto = new WarehouseDTO();
                }

                dto.Id = domain.Id;
                dto.WarehouseCode = domain.WarehouseCode;
                dto.WarehouseName = domain.WarehouseName;
                dto.WarehouseDesc = domain.WarehouseDesc;
                dto.LocationAdminType = domain.LocationAdminType;                
                dto.AddressID = domain.AddressID;
                dto.Length = domain.Length;
                dto.Width = domain.Width;
                dto.Height = domain.Height;
                dto.UMCode1 = domain.UMCode1;
                dto.Volume = domain.Volume;
                dto.UMCode2 = domain.UMCode2;
                dto.AvgTemperature = domain.AvgTemperature;
                dto.AvgHumidity = domain.AvgHumidity;
                dto.Status = domain.Status;
                dto.LevelCode = domain.LevelCode;

                // Both BGEntity and Entity must be set. If either is null, this throws
                // NullReferenceException, because there is no fallback to 0 here.
                dto.BGID = domain.BGEntity.Id;
                dto.EntityID = domain.Entity.Id;

            }

        }

        /// <summary>
        /// Converts to warehousedto from warehouse.
        /// </summary>
        /// <param name="lstDomain">The list of domains.</param>
        /// <returns></returns>
        public static ZENSANIAList<WarehouseDTO> ConvertDomainToDTO(ZENSANIAList<Warehouse> lstDomain)
        {

            // Each element goes through the single-item converter, so a null element becomes a
            // null entry at the same position. lstDomain itself must not be null, because Items is
            // read from it directly.
            List<WarehouseDTO> lstConvertedDTO = lstDomain.Items.Select<Warehouse, WarehouseDTO>(p =>
            {
                return WarehouseFactory.ConvertDomainToDTO(p);
            }).ToList();

            // TotalRecordCount is copied from the source list as it is. It is not set to the
            // number of converted items.
            return new ZENSANIAList<WarehouseDTO>(lstConvertedDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Converts to warehouse from warehousedto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static Warehouse ConvertDTOToDomain(WarehouseDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            else
            {
                // Id 0 gives a new Warehouse. Any other Id, such as 15, loads warehouse 15 through
                // WarehouseManager, so the copy that follows updates it.
                Warehouse domain = dto.Id.Equals(0) ? new Warehouse() : new WarehouseManager().LoadById(dto.Id);
                ConvertDTOToDomain(dto, domain);
                return domain;
            }
        }

        /// <summary>
        /// Called when [update warehouse dto to warehouse domain].
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(WarehouseDTO dto, Warehouse domain)
        {
            if (dto == null)
            {
                return;
            }
            else
            {
                
                if (domain == null)
                {
                    domain = dto.Id.Equals(0) ? new Warehouse() : new WarehouseManager().LoadById(dto.Id);
                }

                // Id is not assigned. Identity comes from the new or loaded object, and the DTO
                // supplies only the other fields.
                domain.WarehouseCode = dto.WarehouseCode;
                domain.WarehouseName = dto.WarehouseName;
                domain.WarehouseDesc = dto.WarehouseDesc;
                domain.LocationAdminType = dto.LocationAdminType;                
                domain.AddressID = dto.AddressID;
                domain.Length = dto.Length;
                domain.Width = dto.Width;
                domain.Height = dto.Height;
                domain.UMCode1 = dto.UMCode1;
                // Volume is copied as given, not derived from the dimensions. For example, Length
                // 10, Width 5, Height 2 with Volume 80 keeps 80.
                domain.Volume = dto.Volume;
                domain.UMCode2 = dto.UMCode2;
                domain.AvgTemperature = dto.AvgTemperature;
                domain.AvgHumidity = dto.AvgHumidity;
                domain.Status = dto.Status;
                domain.LevelCode = dto.LevelCode;

                // Both owner references are re-resolved by ID on every call, each through its own
                // EntityManager instance and with no check for 0. The result for an unset ID
                // depends on LoadById.
                domain.BGEntity = new EntityManager().LoadById(dto.BGID);
                domain.Entity = new EntityManager().LoadById(dto.EntityID);

            }
        }
    }
}
