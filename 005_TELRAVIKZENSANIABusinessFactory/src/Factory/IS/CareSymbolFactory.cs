/*
 * Converts care symbols between CareSymbol and CareSymbolDTO, copying the id and four plain fields
 * with no references to other objects. The single-object and list overloads build DTOs through the
 * two-argument overload, and the list overload keeps the source total. Coming in, an Id of 0
 * creates a new CareSymbol; any other Id loads the stored one through CareSymbolManager, and then
 * all four editable fields are overwritten.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.IS {
    public class CareSymbolFactory {

        #region ConvertDomainToDTO

        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static CareSymbolDTO ConvertDomainToDTO(CareSymbol domain)
        {
            if (domain == null) return null;
            CareSymbolDTO dto = new CareSymbolDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        
        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static void ConvertDomainToDTO(CareSymbol domain, CareSymbolDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new CareSymbolDTO();
            dto.Id = domain.Id;
			dto.SymbolCode=domain.SymbolCode;
			dto.SymbolName=domain.SymbolName;
			dto.SumbolUrl=domain.SumbolUrl;
			dto.SymbolDesc=domain.SymbolDesc;
        }
        #endregion
    
        #region ConvertListDomainToListDTO
        /// <summary>
        /// 域对象实体列表到电信号对象实体列表相互转化
        /// </summary>
        public static ZENSANIAList<CareSymbolDTO> ConvertDomainToDTO(ZENSANIAList<CareSymbol> lstDomain)
        {
            // Null entries come back as null DTOs. TotalRecordCount is copied from the source, not
            // recounted.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<CareSymbolDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
    
        #region ConvertDTOToDomain
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static CareSymbol ConvertDTOToDomain(CareSymbolDTO dto)
        {
            if (dto == null) return null;
            // Id 0 means a new symbol; a nonzero Id loads the stored symbol, so the DTO's values
            // become an edit of that row.
            var domain = dto.Id.Equals(0) ? new CareSymbol() : new CareSymbolManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
         
        }
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static void ConvertDTOToDomain(CareSymbolDTO dto, CareSymbol domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new CareSymbol() : new CareSymbolManager().LoadById(dto.Id);
            // Every field, the code included, is overwritten for new and existing symbols alike;
            // there is no create-only branch.
            domain.SymbolCode=dto.SymbolCode;
			domain.SymbolName=dto.SymbolName;
			domain.SumbolUrl=dto.SumbolUrl;
			domain.SymbolDesc=dto.SymbolDesc;
         
        }
        #endregion
    }
}
