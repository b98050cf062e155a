/*
 * Converts sizes between Size and SizeDTO. On the way out it turns the text IsBase flag into a
 * bool and flattens SizeGroup into its id; on the way in it reverses both. The single-object and
 * list overloads build DTOs through the two-argument overload. An Id of 0 yields a new Size, and
 * any other Id loads the stored one through SizeManager.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.IS {
    public class SizeFactory {

        #region ConvertDomainToDTO

        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static SizeDTO ConvertDomainToDTO(Size domain)
        {
            if (domain == null) return null;
            SizeDTO dto = new SizeDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        
        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static void ConvertDomainToDTO(Size domain, SizeDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new SizeDTO();
            dto.Id = domain.Id;
			dto.SizeCode=domain.SizeCode;
			dto.SizeName=domain.SizeName;
			dto.SortNo=domain.SortNo;
			// Only the exact text "Y" gives true. "N", "y", null or anything else gives false, so
			// a stored "y" comes back as "N" after a round trip.
			dto.IsBase=(domain.IsBase=="Y"?true:false);
			dto.Factor=domain.Factor;
            // SizeGroup must be set; a null here throws NullReferenceException.
            dto.SizeGroupID=domain.SizeGroup.Id;
        }
        #endregion
    
        #region ConvertListDomainToListDTO
        /// <summary>
        /// 域对象实体列表到电信号对象实体列表相互转化
        /// </summary>
        public static ZENSANIAList<SizeDTO> ConvertDomainToDTO(ZENSANIAList<Size> lstDomain)
        {
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<SizeDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
    
        #region ConvertDTOToDomain
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static Size ConvertDTOToDomain(SizeDTO dto)
        {
            if (dto == null) return null;
            // Id 0 creates a new Size; any other Id loads the stored one, which the DTO then
            // updates.
            var domain = dto.Id.Equals(0) ? new Size() : new SizeManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
         
        }
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static void ConvertDTOToDomain(SizeDTO dto, Size domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new Size() : new SizeManager().LoadById(dto.Id);
            domain.SizeCode=dto.SizeCode;
			domain.SizeName=dto.SizeName;
			domain.SortNo=dto.SortNo;
			domain.Factor=dto.Factor;
			// Writes "Y" for true and "N" for false, so after a save the flag holds only these two
			// values.
			domain.IsBase=dto.IsBase?"Y":"N";
            // SizeGroup is loaded again by SizeGroupID on every call, so an existing size can be
            // moved to another group.
            domain.SizeGroup = (new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeGroupManager().LoadById(dto.SizeGroupID));
         
        }
        #endregion
    }
}
