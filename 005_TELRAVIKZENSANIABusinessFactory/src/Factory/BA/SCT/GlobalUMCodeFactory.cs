/*
 * Maps global units of measure between the domain object and the DTO, translating the string
 * IsBase to the boolean IsDeflaut and back. Converting to the domain loads the stored row for a
 * positive Id, otherwise creates one, then copies the editable fields. LanguageCode and the audit
 * fields are only carried outward.
 */
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    public class GlobalUMCodeFactory
    {
        public static GlobalUMCodeDTO ConvertDomainToDTO(GlobalUMCode obj)
        {
            if (obj == null)
            {
                return null;
            }
            var dto = new GlobalUMCodeDTO
            {
                Id = obj.Id,
                UMCode = obj.UMCode,
                UMName = obj.UMName,
                UMType = obj.UMType,
                UMDesc = obj.UMDesc,
                LanguageCode = obj.LanguageCode,
                Factor = obj.Factor,
                IsBase = obj.IsBase,
                CreatedDate = obj.CreatedDate,
                CreatedUserID = obj.CreatedUser.Id,
                UpdatedDate = obj.UpdatedDate,
                UpdatedUserID = obj.UpdatedUser.Id
            };
            // Only the exact string "Y" counts as true; "y", "N" or null all give false.
            if (obj.IsBase != "Y") dto.IsDeflaut = false;
            else dto.IsDeflaut = true;
            return dto;
        }

        public static GlobalUMCode ConvertDTOToDomain(GlobalUMCodeDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            var domain = dto.Id <= 0 ? new GlobalUMCode() : new GlobalUMCodeManager().LoadById(dto.Id);
            domain.UMCode = dto.UMCode;
            domain.UMName = dto.UMName;
            domain.UMDesc = dto.UMDesc;
            domain.UMType = dto.UMType;
            // True writes "Y" and false writes "N", so a stored null becomes "N" after a round
            // trip.
            domain.IsBase = dto.IsDeflaut ? "Y" : "N";
            domain.Factor = dto.Factor;
            return domain;
        }
    }
}
