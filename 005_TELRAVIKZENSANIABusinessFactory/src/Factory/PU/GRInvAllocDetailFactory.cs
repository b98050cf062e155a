/*
 * Maps GRInvAllocDetail business objects to GRInvAllocDetailDTO transfer objects and back.
 * Outbound, the item, location, lot and quantity values are copied, and the parent GR, GRDetail
 * and audit users are reduced to their Ids. Inbound, the target comes from a new object when the
 * DTO Id is 0, or from GRInvAllocDetailManager otherwise. The quantities are copied onto it, and
 * the GR and GRDetail are reloaded by Id. The list overload maps each item and carries the paging
 * total across.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    /// <summary>
    /// GRInvAllocDetail Factory Class
    /// </summary>
    public class GRInvAllocDetailFactory
    {
        /// <summary>
        /// Action triggered on completion of first part of conversion
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <param name="dto">DTO Object</param>
        private static void OnConvertDomainToDTOCompleted(GRInvAllocDetail domain, GRInvAllocDetailDTO dto)
        {
        }

        /// <summary>
        /// Action triggered on completion of first part of conversion
        /// </summary>
        /// <param name="dto">DTO Object</param>
        /// <param name="domain">Domain Object</param>
        private static void OnConvertDTOToDomainCompleted(GRInvAllocDetailDTO dto, GRInvAllocDetail domain)
        {
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <returns>GRInvAllocDetailDTO Object</returns>
        public static GRInvAllocDetailDTO ConvertDomainToDTO(GRInvAllocDetail domain)
        {
            // A null domain returns null, so the list overload yields a null entry for a null
            // item.
            if (domain == null)
            {
                return null;
            }
            
            // The new DTO is filled in place by the two-argument overload and then returned.
            var dto = new GRInvAllocDetailDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <param name="dto">DTO Object</param>
        public static void ConvertDomainToDTO(GRInvAllocDetail domain, GRInvAllocDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new GRInvAllocDetailDTO();
            }

            // BaseQtyAlloc, QtyAlloc and QtyCheckIned are copied as they stand; the factory does
            // not check that they agree with each other or with the unit in UMCode.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.ItemID = domain.ItemID;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.LocationCode = domain.LocationCode;
            dto.LotNo = domain.LotNo;
            dto.UMCode = domain.UMCode;
            dto.BaseQtyAlloc = domain.BaseQtyAlloc;
            dto.QtyAlloc = domain.QtyAlloc;
            dto.QtyCheckIned = domain.QtyCheckIned;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreatedUser, UpdatedUser, GR and GRDetail are all dereferenced without a null check,
            // so a detail whose parents are not loaded cannot be converted.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.GRID = domain.GR.Id;
            dto.GRDetailID = domain.GRDetail.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="lstDomain">Domain Object List</param>
        /// <returns>DTO Object List</returns>
        public static ZENSANIAList<GRInvAllocDetailDTO> ConvertDomainToDTO(ZENSANIAList<GRInvAllocDetail> lstDomain)
        {
            // Items are mapped one by one through the single-object overload, keeping their order;
            // the source list must be non-null.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // The source TotalRecordCount is passed through unchanged, so paging totals survive
            // the conversion.
            return new ZENSANIAList<GRInvAllocDetailDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Converts to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static GRInvAllocDetail ConvertDTOToDomain(GRInvAllocDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 means a new allocation and gets a fresh object. A non-zero Id loads the stored
            // row first, so its audit fields are kept.
            var domain = dto.Id == 0 ? new GRInvAllocDetail() : new GRInvAllocDetailManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// ConvertDTOToDomain
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(GRInvAllocDetailDTO dto, GRInvAllocDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id == 0 ? new GRInvAllocDetail() : new GRInvAllocDetailManager().LoadById(dto.Id);
            }

            // The key, dates and users are not taken from the DTO; only the business fields below
            // and the two parent references are overwritten.
            domain.StdItemID = dto.StdItemID;
            domain.ItemID = dto.ItemID;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.LocationCode = dto.LocationCode;
            domain.LotNo = dto.LotNo;
            domain.UMCode = dto.UMCode;
            domain.BaseQtyAlloc = dto.BaseQtyAlloc;
            domain.QtyAlloc = dto.QtyAlloc;
            domain.QtyCheckIned = dto.QtyCheckIned;
            // Both parents are fetched by Id on every conversion, one GRManager and one
            // GRDetailManager lookup, even when the references are unchanged.
            domain.GR = new GRManager().LoadById(dto.GRID);
            domain.GRDetail = new GRDetailManager().LoadById(dto.GRDetailID);

            // The completion hook has an empty body and runs last, after both parent references
            // are set.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
