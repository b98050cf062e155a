/*
 * Converts colors between Color and ColorDTO, copying the id, code, name, description and series
 * code. The single-object and list overloads build DTOs through the two-argument overload. Coming
 * in, an Id of 0 produces a new Color, and any other Id loads the stored color through
 * ColorManager. The four editable fields are then overwritten.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.IS {
    public class ColorFactory {

        #region ConvertDomainToDTO

        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static ColorDTO ConvertDomainToDTO(Color domain)
        {
            if (domain == null) return null;
            ColorDTO dto = new ColorDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        
        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static void ConvertDomainToDTO(Color domain, ColorDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new ColorDTO();
            dto.Id = domain.Id;
			dto.ColorCode=domain.ColorCode;
			dto.ColorName=domain.ColorName;
			dto.ColorDesc=domain.ColorDesc;
			dto.ColorSeriesCode=domain.ColorSeriesCode;
        }
        #endregion
    
        #region ConvertListDomainToListDTO
        /// <summary>
        /// 域对象实体列表到电信号对象实体列表相互转化
        /// </summary>
        public static ZENSANIAList<ColorDTO> ConvertDomainToDTO(ZENSANIAList<Color> lstDomain)
        {
            // Each item goes through the single-object overload, so nulls stay null.
            // TotalRecordCount is taken from the source list.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<ColorDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
    
        #region ConvertDTOToDomain
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static Color ConvertDTOToDomain(ColorDTO dto)
        {
            if (dto == null) return null;
            // Id 0 creates a new Color; any other Id fetches the stored one, so the DTO updates it
            // instead of duplicating it.
            var domain = dto.Id.Equals(0) ? new Color() : new ColorManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
         
        }
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static void ConvertDTOToDomain(ColorDTO dto, Color domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new Color() : new ColorManager().LoadById(dto.Id);
            // All four fields are overwritten on every call, so an existing color's code can be
            // changed through the DTO.
            domain.ColorCode=dto.ColorCode;
			domain.ColorName=dto.ColorName;
			domain.ColorDesc=dto.ColorDesc;
			domain.ColorSeriesCode=dto.ColorSeriesCode;
         
        }
        #endregion
    }
}
