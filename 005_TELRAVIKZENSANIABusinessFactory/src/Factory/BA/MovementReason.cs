/*
 * Copies movement reason data between the MovementReason business object and MovementReasonDTO, in
 * both directions. The single-object overloads return null for null input. Otherwise they create
 * or pick the target and pass it to the two-argument overload, which copies the fields and then
 * calls a completion hook. The list overload converts each item and keeps the source
 * TotalRecordCount. Converting a DTO back checks its Id to decide whether to start from a new
 * object or one loaded through MovementReasonManager.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class MovementReasonFactory
    {
        /// <summary>
        /// Runs last in the domain-to-DTO copy, after every field is set, so code placed here sees
        /// the fully filled DTO. It is empty and private, so the call changes nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(MovementReason domain, MovementReasonDTO dto)
        {
        }

        /// <summary>
        /// Runs last in the DTO-to-domain copy, after every editable field is overwritten. It is
        /// empty, so the call has no effect.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(MovementReasonDTO dto, MovementReason domain)
        {
        }

        /// <summary>
        /// 转换为dto
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static MovementReasonDTO ConvertDomainToDTO(MovementReason domain)
        {
            // A null domain gives null rather than an empty DTO.
            if (domain == null)
                return null;
            MovementReasonDTO dto = new MovementReasonDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// domain对象转换为dto对象
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(MovementReason domain, MovementReasonDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new MovementReasonDTO();
            }

            //基本信息
            dto.Id = domain.Id;
            // The document type, movement type and reason codes, language, name, description and
            // status are copied directly, with no lookup or validation.
            dto.DocTypeCode = domain.DocTypeCode;
            dto.MMTypeCode = domain.MMTypeCode;
            dto.MMReasonCode = domain.MMReasonCode;
            dto.LanguageCode = domain.LanguageCode;
            dto.MMReasonName = domain.MMReasonName;
            dto.MMReasonDesc = domain.MMReasonDesc;
            dto.Status = domain.Status;
            
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// 批量domain转换dto
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<MovementReasonDTO> ConvertDomainToDTO(ZENSANIAList<MovementReason> lstDomain)
        {

            // Null entries in Items turn into null DTOs. An empty Items gives an empty list.
            List<MovementReasonDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            // TotalRecordCount comes from the source list, not from lstDTO's count.
            return new ZENSANIAList<MovementReasonDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };

        }


        /// <summary>
        /// 转换为domain
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static MovementReason ConvertDTOToDomain(MovementReasonDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 gives a fresh object. Any other Id, such as 7, loads the stored record by
            // LoadById(7), and the copy then overwrites only the mapped fields.
            MovementReason domain = dto.Id == 0 ? new MovementReason() : new MovementReasonManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// dto转换为domian
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(MovementReasonDTO dto, MovementReason domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            //根据id查找
            if (domain == null)
            {
                domain = dto.Id == 0 ? new MovementReason() : new MovementReasonManager().LoadById(dto.Id);
            }

            // Id is not assigned from the DTO. The domain keeps the Id of the new or loaded
            // object.
            domain.DocTypeCode = dto.DocTypeCode;
            domain.MMTypeCode = dto.MMTypeCode;
            domain.MMReasonCode = dto.MMReasonCode;
            domain.LanguageCode = dto.LanguageCode;
            domain.MMReasonName = dto.MMReasonName;
            domain.MMReasonDesc = dto.MMReasonDesc;
            domain.Status = dto.Status;

            // Called only after every field assignment, so a hook sees the final state of the
            // domain object.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
