/*
 * Maps attribute settings between the AttrSetting domain entity and AttrSettingDTO in both
 * directions, and maps a list of entities to a list of DTOs. The returning overloads return null
 * for null input, create the target object, and pass the field copying to the void overloads. For
 * DTO to domain, an Id of 0 creates a new entity. Any other Id loads the stored entity through
 * AttrSettingManager, so the copied values overwrite that existing record.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Utility;


namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class AttrSettingFactory
    {
        #region immutable
        /// <summary>
        /// A null entity gives null; otherwise a new DTO is created and filled by the overload
        /// below.
        /// </summary>
        public static AttrSettingDTO ConvertDomainToDTO(AttrSetting domain)
        {
            if (domain == null)
                return null;
            AttrSettingDTO dto = new AttrSettingDTO();
            AttrSettingFactory.ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(AttrSetting domain, AttrSettingDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new AttrSettingDTO();
            dto.Id = domain.Id;
            dto.AttrNo = domain.AttrNo;
            dto.AttrDisplayName = domain.AttrDisplayName;
            dto.ValueType = domain.ValueType;
            dto.Status = domain.Status;
        }

        /// <summary>
        /// Each item goes through the single-item converter in order. TotalRecordCount is copied
        /// from the source rather than counted from the items, so the result reports the same total
        /// as the input list.
        /// </summary>
        public static ZENSANIAList<AttrSettingDTO> ConvertDomainToDTO(ZENSANIAList<AttrSetting> lstDomain)
        {
            var lstItem = lstDomain.Items.Select((p) =>
            {
                return ConvertDomainToDTO(p);
            }).ToList();

            return new ZENSANIAList<AttrSettingDTO>(lstItem)
            {
                 TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        public static AttrSetting ConvertDTOToDomain(AttrSettingDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 marks an entity that has not been stored yet. Any other Id is loaded, and
            // the DTO's values are copied onto the loaded entity.
            AttrSetting domain = Equals(dto.Id, 0) ? new AttrSetting() : new AttrSettingManager().LoadById(dto.Id);
            AttrSettingFactory.ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(AttrSettingDTO dto, AttrSetting domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = Equals(dto.Id, 0) ? new AttrSetting() : new AttrSettingManager().LoadById(dto.Id);

            // Id is not written here: the entity's identity comes from how it was created or
            // loaded. Only these four fields come from the DTO.
            domain.AttrNo = dto.AttrNo;
            domain.AttrDisplayName = dto.AttrDisplayName;
            domain.ValueType = dto.ValueType;
            domain.Status = dto.Status;
        }
        #endregion

    }
}
