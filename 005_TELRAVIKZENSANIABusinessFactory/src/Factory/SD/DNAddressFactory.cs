/*
 * Converts DNAddress entities to DNAddressDTO objects and back, one field at a time, for single
 * objects and for lists. Going to the DTO, the CreatedUser, UpdatedUser and DN references become
 * their Ids. Going back, an existing entity is loaded when the DTO Id is non-zero, and DN is
 * reloaded from DNID. Each single-object conversion ends by calling an empty private hook, so code
 * added there sees a fully populated result.
 */
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.Framework.Common.Collections;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.Framework.Configuration;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class DNAddressFactory
    {
        #region This Region is Extension Point for Developer// modify only if nessessary
        /// <summary>
        /// Empty hook that runs last, after every mapped DTO field is set.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(DNAddress domain, DNAddressDTO dto)
        {
        }
        private static void OnConvertDTOToDomainCompleted(DNAddressDTO dto, DNAddress domain)
        {
        }
        #endregion

        public static DNAddressDTO ConvertDomainToDTO(DNAddress domain)
        {
            if (domain == null) return null;
            var dto = new DNAddressDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// CreatedUser, UpdatedUser and DN must be non-null, because their Id is read without a
        /// check.
        /// </summary>
        public static void ConvertDomainToDTO(DNAddress domain, DNAddressDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new DNAddressDTO();
            }
			dto.Id = domain.Id;
			dto.AddressName = domain.AddressName;
            dto.OriginalAddressID = domain.OriginalAddressID;
            dto.AddressRoleType = domain.AddressRoleType;
            dto.CountryCode = domain.CountryCode;
            dto.RegionCode = domain.RegionCode;
            dto.CityCode = domain.CityCode;
            dto.Recipient = domain.Recipient;
            dto.AddressLine1 = domain.AddressLine1;
            dto.AddressLine2 = domain.AddressLine2;
            dto.PortCode = domain.PortCode;
            dto.ZipCode = domain.ZipCode;
			dto.CreatedUserID = domain.CreatedUser.Id;
			dto.UpdatedUserID = domain.UpdatedUser.Id;
			dto.CreatedDate = domain.CreatedDate;
			dto.UpdatedDate = domain.UpdatedDate;
			dto.DNID = domain.DN.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Each item goes through the single-entity overload, so a null item becomes a null entry.
        /// TotalRecordCount is copied unchanged rather than recounted from the converted items.
        /// </summary>
        public static ZENSANIAList<DNAddressDTO> ConvertDomainToDTO(ZENSANIAList<DNAddress> lstDomain)
        {
		    var items = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
		    return new ZENSANIAList<DNAddressDTO>(items) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static DNAddress ConvertDTOToDomain(DNAddressDTO dto)
        {
	        if (dto == null) return null;
            // An Id of 0 means a new address. For example, dto.Id 0 gives a fresh DNAddress, while
            // dto.Id 15 loads stored row 15, whose fields are then overwritten.
            var domain = dto.Id == 0 ? new DNAddress() : (new DNAddressManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
        }

        public static void ConvertDTOToDomain(DNAddressDTO dto, DNAddress domain)
        {
	        if (dto == null)
             {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new DNAddress() : (new DNAddressManager()).LoadById(dto.Id);
            }
            
			// Id, the audit users and the two dates are not copied, so a loaded entity keeps its
			// stored values and a new one keeps its defaults.
			domain.AddressName = dto.AddressName;
			domain.OriginalAddressID = dto.OriginalAddressID;
			domain.AddressRoleType = dto.AddressRoleType;
			domain.CountryCode = dto.CountryCode;
			domain.RegionCode = dto.RegionCode;
			domain.CityCode = dto.CityCode;
			domain.Recipient = dto.Recipient;
			domain.AddressLine1 = dto.AddressLine1;
			domain.AddressLine2 = dto.AddressLine2;
			domain.PortCode = dto.PortCode;
			domain.ZipCode = dto.ZipCode;
			// A new manager looks up DN by DNID on every call, so converting N DTOs makes N
			// lookups.
			var mDN = new DNManager();
			domain.DN= mDN.LoadById(dto.DNID);
			OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
