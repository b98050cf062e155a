/*
 * Maps DNContact entities to DNContactDTO objects and back, for single objects and lists. The
 * contact fields are copied one to one. The CreatedUser, UpdatedUser and DN references become Ids
 * in the DTO, and on the way back the DN is loaded by DNID. An empty hook runs after each single
 * conversion and receives both objects.
 */
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.Framework.Common.Collections;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.Framework.Configuration;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class DNContactFactory
    {
        #region This Region is Extension Point for Developer// modify only if nessessary
        private static void OnConvertDomainToDTOCompleted(DNContact domain, DNContactDTO dto)
        {
        }
        private static void OnConvertDTOToDomainCompleted(DNContactDTO dto, DNContact domain)
        {
        }
        #endregion

        public static DNContactDTO ConvertDomainToDTO(DNContact domain)
        {
            if (domain == null) return null;
            var dto = new DNContactDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Reads CreatedUser.Id, UpdatedUser.Id and DN.Id directly, so each of those references
        /// must be set on the entity.
        /// </summary>
        public static void ConvertDomainToDTO(DNContact domain, DNContactDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new DNContactDTO();
            }
			dto.Id = domain.Id;
            dto.OriginalContactID = domain.OriginalContactID;
			dto.ContactName = domain.ContactName;
            dto.ContactRoleType = domain.ContactRoleType;
            dto.EmployeeID = domain.EmployeeID;
            dto.DeptID = domain.DeptID;
            dto.Gender = domain.Gender;
            dto.OfficePhone = domain.OfficePhone;
            dto.FaxNumber = domain.FaxNumber;
            dto.Mobile = domain.Mobile;
            dto.EMail = domain.EMail;
			dto.CreatedUserID = domain.CreatedUser.Id;
			dto.UpdatedUserID = domain.UpdatedUser.Id;
			dto.CreatedDate = domain.CreatedDate;
			dto.UpdatedDate = domain.UpdatedDate;
			dto.DNID = domain.DN.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// The result wraps the converted items and keeps the source's TotalRecordCount instead of
        /// counting the new list.
        /// </summary>
        public static ZENSANIAList<DNContactDTO> ConvertDomainToDTO(ZENSANIAList<DNContact> lstDomain)
        {
		    var items = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
		    return new ZENSANIAList<DNContactDTO>(items) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static DNContact ConvertDTOToDomain(DNContactDTO dto)
        {
	        if (dto == null) return null;
            // Id 0 creates a new DNContact. Any other Id loads that stored contact, so the copy
            // below updates it rather than replacing it.
            var domain = dto.Id == 0 ? new DNContact() : (new DNContactManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
        }

        public static void ConvertDTOToDomain(DNContactDTO dto, DNContact domain)
        {
	        if (dto == null)
             {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new DNContact() : (new DNContactManager()).LoadById(dto.Id);
            }
            
			// Only the contact fields and DN are written. Id, CreatedUser, UpdatedUser,
			// CreatedDate and UpdatedDate stay as they were on the loaded or newly created entity.
			domain.OriginalContactID = dto.OriginalContactID;
			domain.ContactName = dto.ContactName;
			domain.ContactRoleType = dto.ContactRoleType;
			domain.EmployeeID = dto.EmployeeID;
			domain.DeptID = dto.DeptID;
			domain.Gender = dto.Gender;
			domain.OfficePhone = dto.OfficePhone;
			domain.FaxNumber = dto.FaxNumber;
			domain.Mobile = dto.Mobile;
			domain.EMail = dto.EMail;
			// DN is fetched by DNID through a new manager each time, once per converted contact.
			var mDN = new DNManager();
			domain.DN= mDN.LoadById(dto.DNID);
			// Runs after all assignments, so added code sees the final DN and contact fields.
			OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
