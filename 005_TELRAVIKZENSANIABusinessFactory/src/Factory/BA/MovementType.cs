/*
 * Copies movement type data between the MovementType business object and MovementTypeDTO, in both
 * directions. The single-object overloads return null for null input. Otherwise they create or
 * pick the target, and the two-argument overload copies the code, language, name, IOFlag and short
 * name, then calls an empty completion hook. The list overload converts each item and keeps
 * TotalRecordCount. Converting a DTO back starts from a new object when Id is 0, and from a record
 * loaded through MovementTypeManager otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class MovementTypeFactory
    {
        /// <summary>
        /// Runs after all fields reach the DTO. It is private and empty, so the call changes
        /// nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(MovementType domain, MovementTypeDTO dto)
        {
        }

        /// <summary>
        /// Runs after the DTO's fields are written to the domain. It is empty.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(MovementTypeDTO dto, MovementType domain)
        {
        }

        /// <summary>
        /// 转换为dto
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static MovementTypeDTO ConvertDomainToDTO(MovementType domain)
        {
            // A null domain gives null, not an empty DTO.
            if (domain == null)
                return null;
            MovementTypeDTO dto = new MovementTypeDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// domain对象转换为dto对象
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(MovementType domain, MovementTypeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new MovementTypeDTO();
            }

            //基本信息
            dto.Id = domain.Id;
            dto.MMTypeCode = domain.MMTypeCode;
            dto.LanguageCode = domain.LanguageCode;
            dto.MMTypeName = domain.MMTypeName;
            // IOFlag is copied as it is; no mapping or check of its value is done here.
            dto.IOFlag = domain.IOFlag;
            dto.ShortName = domain.ShortName;
            
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// 批量domain转换dto
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<MovementTypeDTO> ConvertDomainToDTO(ZENSANIAList<MovementType> lstDomain)
        {

            // Each item goes through the single-object overload, so null items come out as null
            // entries.
            List<MovementTypeDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            // TotalRecordCount comes from the source rather than from the converted item count.
            return new ZENSANIAList<MovementTypeDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };

        }


        /// <summary>
        /// 转换为domain
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static MovementType ConvertDTOToDomain(MovementTypeDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 creates a new object. A nonzero Id, for example 15, loads that stored
            // record, so unmapped fields keep their stored values.
            MovementType domain = dto.Id == 0 ? new MovementType() : new MovementTypeManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// dto转换为domian
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(MovementTypeDTO dto, MovementType domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            //根据id查找
            if (domain == null)
            {
                domain = dto.Id == 0 ? new MovementType() : new MovementTypeManager().LoadById(dto.Id);
            }

            // Id is left as the new or loaded object has it. It is never copied from the DTO.
            domain.MMTypeCode = dto.MMTypeCode;
            domain.LanguageCode = dto.LanguageCode;
            domain.MMTypeName = dto.MMTypeName;
            domain.IOFlag = dto.IOFlag;
            domain.ShortName = dto.ShortName;

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
