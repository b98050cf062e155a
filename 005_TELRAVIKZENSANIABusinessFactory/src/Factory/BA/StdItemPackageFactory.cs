/*
 * Maps item package records between the business object and its DTO, copying the item Id,
 * container type and container Id in each direction. The single-object overloads return null for
 * null input and hand the copying to the in-place overloads. The DTO-to-domain path creates a new
 * object for Id 0 and loads the stored package otherwise. The list overload converts each entry
 * and carries the total record count across.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class StdItemPackageFactory
    {
        /// <summary>
        /// Convert from StdItemPackage to StdItemPackageDTO
        /// </summary>
        /// <param name="domain"></param>
        public static StdItemPackageDTO ConvertDomainToDTO(StdItemPackage domain)
        {
            // Null in gives null out, so no empty DTO is produced for a missing package.
            if (domain == null)
                return null;
            StdItemPackageDTO dto = new StdItemPackageDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }


        /// <summary>
        /// Convert from StdItemPackage to StdItemPackageDTO
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDomainToDTO(StdItemPackage domain, StdItemPackageDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new StdItemPackageDTO();
            // StdItemID and ContainerID are copied as raw keys; no related object is loaded here.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.ContainerType = domain.ContainerType;
            dto.ContainerID = domain.ContainerID;

        }

        /// <summary>
        /// Convert from StdItemPackage to StdItemPackageDTO
        /// </summary>
        /// <param name="lstDomain"></param>
        public static ZENSANIAList<StdItemPackageDTO> ConvertDomainToDTO(ZENSANIAList<StdItemPackage> lstDomain)
        {
            // Each entry goes through the single-object overload, so a null entry stays null in
            // the result.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            // Only TotalRecordCount is copied from the source list's paging data.
            return new ZENSANIAList<StdItemPackageDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert from StdItemPackageDTO to StdItemPackage
        /// </summary>
        /// <param name="dto"></param>
        public static StdItemPackage ConvertDTOToDomain(StdItemPackageDTO dto)
        {
            if (dto == null)
                return null;
            // Id 0 means a new package; a nonzero Id loads the saved row, so the result is the
            // stored package with the DTO's values applied.
            StdItemPackage domain = object.Equals(dto.Id, 0) ? new StdItemPackage() : new StdItemPackageManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }


        /// <summary>
        /// Convert from StdItemPackageDTO to StdItemPackage
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(StdItemPackageDTO dto, StdItemPackage domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0) ? new StdItemPackage() : new StdItemPackageManager().LoadById(dto.Id);
            // Id is not copied: the target was already chosen by it.
            domain.StdItemID = dto.StdItemID;
            domain.ContainerType = dto.ContainerType;
            domain.ContainerID = dto.ContainerID;

        }
    }
}
