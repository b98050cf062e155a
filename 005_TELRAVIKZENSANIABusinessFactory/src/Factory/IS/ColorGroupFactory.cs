/*
 * Converts color groups between ColorGroup and ColorGroupDTO, copying the id, code and name. The
 * single-object and list overloads build DTOs through the two-argument overload. Coming in, an Id
 * of 0 yields a new ColorGroup; any other Id loads the stored group through ColorGroupManager. The
 * code and name are then overwritten.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.IS {
    public class ColorGroupFactory {

        #region ConvertDomainToDTO

        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static ColorGroupDTO ConvertDomainToDTO(ColorGroup domain)
        {
            if (domain == null) return null;
            ColorGroupDTO dto = new ColorGroupDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        
        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static void ConvertDomainToDTO(ColorGroup domain, ColorGroupDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new ColorGroupDTO();
            dto.Id = domain.Id;
			dto.ColorGroupCode=domain.ColorGroupCode;
			dto.ColorGroupName=domain.ColorGroupName;
        }
        #endregion
    
        #region ConvertListDomainToListDTO
        /// <summary>
        /// 域对象实体列表到电信号对象实体列表相互转化
        /// </summary>
        public static ZENSANIAList<ColorGroupDTO> ConvertDomainToDTO(ZENSANIAList<ColorGroup> lstDomain)
        {
            // Nulls in Items become null DTOs. TotalRecordCount is copied from the source rather
            // than computed from the result.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<ColorGroupDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
    
        #region ConvertDTOToDomain
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static ColorGroup ConvertDTOToDomain(ColorGroupDTO dto)
        {
            if (dto == null) return null;
            // Id 0 marks a new group; a nonzero Id loads the stored group for editing.
            var domain = dto.Id.Equals(0) ? new ColorGroup() : new ColorGroupManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
         
        }
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static void ConvertDTOToDomain(ColorGroupDTO dto, ColorGroup domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new ColorGroup() : new ColorGroupManager().LoadById(dto.Id);
            // The code and name are written for both new and existing groups, so either can be
            // changed on an existing group.
            domain.ColorGroupCode=dto.ColorGroupCode;
			domain.ColorGroupName=dto.ColorGroupName;
         
        }
        #endregion
    }
}
