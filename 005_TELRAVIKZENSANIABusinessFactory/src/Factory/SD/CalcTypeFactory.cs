/*
 * Maps calculation types between the SD business object and its DTO. Domain-to-DTO copies the
 * code, name, description, value type and source, the IsNegative and IsSystem flags, status and
 * dates, and flattens the created user, updated user and BG entity to their Ids. DTO-to-domain
 * creates or loads by Id, copies the same editable fields back and reloads the BG entity from BGID
 * through EntityManager. Created and updated users and dates are left as stored. The list overload
 * converts each item and keeps the total record count.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    /// <summary>
    /// 类名：CalcTypeFactory
    /// 日期：2014-04-15 03:29:16
    /// </summary>
    public class CalcTypeFactory
    {
        private static void OnConvertDomainToDTOCompleted(CalcType domain, CalcTypeDTO dto) { }
        private static void OnConvertDTOToDomainCompleted(CalcTypeDTO dto, CalcType domain) { }

        public static CalcTypeDTO ConvertDomainToDTO(CalcType domain)
        {
            // A null domain gives null rather than an empty DTO.
            if (domain == null)
                return null;

            CalcTypeDTO dto = new CalcTypeDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(CalcType domain, CalcTypeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new CalcTypeDTO();

            dto.Id = domain.Id;
            dto.CalcTypeCode = domain.CalcTypeCode;
            dto.CalcTypeName = domain.CalcTypeName;
            dto.CalcTypeDesc = domain.CalcTypeDesc;
            dto.ValueType = domain.ValueType;
            dto.ValueSource = domain.ValueSource;
            dto.IsNegative = domain.IsNegative;
            dto.IsSystem = domain.IsSystem;
            // CreatedUser, UpdatedUser and BGEntity are dereferenced, so each must be set or a
            // NullReferenceException is thrown.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.BGID = domain.BGEntity.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<CalcTypeDTO> ConvertDomainToDTO(ZENSANIAList<CalcType> lstDomain)
        {
            // Each item maps through the single-item overload, and TotalRecordCount carries the
            // full result count across.
            var data = new ZENSANIAList<CalcTypeDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList());
            data.TotalRecordCount = lstDomain.TotalRecordCount;
            return data;
        }

        public static CalcType ConvertDTOToDomain(CalcTypeDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 means a new calculation type; any other Id loads the stored one, so its audit
            // fields are kept.
            CalcType domain = object.Equals(dto.Id, 0)
                    ? new CalcType() : new CalcTypeManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(CalcTypeDTO dto, CalcType domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0)
                    ? new CalcType() : new CalcTypeManager().LoadById(dto.Id);

            // Only editable fields are written; Id, users and dates come from the new or loaded
            // object.
            domain.CalcTypeCode = dto.CalcTypeCode;
            domain.CalcTypeName = dto.CalcTypeName;
            domain.CalcTypeDesc = dto.CalcTypeDesc;
            domain.ValueType = dto.ValueType;
            domain.ValueSource = dto.ValueSource;
            domain.IsNegative = dto.IsNegative;
            domain.IsSystem = dto.IsSystem;
            domain.Status = dto.Status;
            var entityMgr = new EntityManager();
            // BGEntity is replaced by the entity loaded for BGID.
            domain.BGEntity = entityMgr.LoadById(dto.BGID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
