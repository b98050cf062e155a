/*
 * Maps inventory slip headers between PHCSlip and PHCSlipDTO. The single-object and list overloads
 * build DTOs through the two-argument overload, which flattens CreatedUser and Entity into ids and
 * a user name. Coming in, an Id of 0 yields a new PHCSlip, and any other Id loads the stored one
 * through PHCSlipManager before the DTO values are applied.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.IM {
    public class PHCSlipFactory {

        #region ConvertDomainToDTO

        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static PHCSlipDTO ConvertDomainToDTO(PHCSlip domain)
        {
            if (domain == null) return null;
            PHCSlipDTO dto = new PHCSlipDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        
        /// <summary>
        /// 域对象到电信号对象相互转化
        /// </summary>
        public static void ConvertDomainToDTO(PHCSlip domain, PHCSlipDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new PHCSlipDTO();
            dto.Id = domain.Id;
			dto.PHCSlipCode=domain.PHCSlipCode;
			dto.PHCType=domain.PHCType;
			dto.DocumentDate=domain.DocumentDate;
			dto.StartDate=domain.StartDate;
			dto.EndDate=domain.EndDate;
			dto.Comments=domain.Comments;
			dto.Status=domain.Status;
			dto.PrintNum=domain.PrintNum;
			dto.CreatedDate=domain.CreatedDate;
            // CreatedUser and Entity must be set on the domain object; a null in either throws
            // NullReferenceException.
            dto.CreatedUserID=domain.CreatedUser.Id;
            dto.CreatedUserName=domain.CreatedUser.UserName;
            dto.EntityID=domain.Entity.Id;
        }
        #endregion
    
        #region ConvertListDomainToListDTO
        /// <summary>
        /// 域对象实体列表到电信号对象实体列表相互转化
        /// </summary>
        public static ZENSANIAList<PHCSlipDTO> ConvertDomainToDTO(ZENSANIAList<PHCSlip> lstDomain)
        {
            // TotalRecordCount is carried over from the source list, not taken from the number of
            // converted items.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<PHCSlipDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
    
        #region ConvertDTOToDomain
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static PHCSlip ConvertDTOToDomain(PHCSlipDTO dto)
        {
            if (dto == null) return null;
            var domain = dto.Id.Equals(0) ? new PHCSlip() : new PHCSlipManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
         
        }
        /// <summary>
        /// 电信号对象到域对象相互转化
        /// </summary>
        public static void ConvertDTOToDomain(PHCSlipDTO dto, PHCSlip domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new PHCSlip() : new PHCSlipManager().LoadById(dto.Id);
            // The slip code and type are accepted only when the slip is created; edits to an
            // existing slip leave them unchanged.
            if (dto.Id == 0)
            {
			    domain.PHCSlipCode=dto.PHCSlipCode;
			    domain.PHCType=dto.PHCType;
            }
			// Dates, comments, status and print count are overwritten on every call. CreatedDate
			// and CreatedUser are never read from the DTO, so they keep the domain object's
			// values.
			domain.DocumentDate=dto.DocumentDate;
			domain.StartDate=dto.StartDate;
			domain.EndDate=dto.EndDate;
			domain.Comments=dto.Comments;
			domain.Status=dto.Status;
			domain.PrintNum=dto.PrintNum;
            // Entity is looked up again by EntityID on every conversion, so an edited slip can
            // point to a different entity than before.
            domain.Entity = (new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.EntityID));
         
        }
        #endregion
    }
}
