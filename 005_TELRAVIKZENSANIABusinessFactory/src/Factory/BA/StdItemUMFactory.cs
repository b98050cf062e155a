/*
 * Maps item unit-of-measure rows between the business object and its DTO, converting the stored
 * Y/N base flag to and from a boolean. Domain-to-DTO copies both the raw BaseFlag text and the
 * derived IsBase. DTO-to-domain writes BaseFlag only from IsBase, so the DTO's BaseFlag text is
 * ignored on the way back. Id 0 selects a new object; any other Id loads the stored row before the
 * fields are copied.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class StdItemUMFactory
    {
        /// <summary>
        /// Convert from StdItemUM to StdItemUMDTO
        /// </summary>
        /// <param name="domain"></param>
        public static StdItemUMDTO ConvertDomainToDTO(StdItemUM domain)
        {
            // A null domain returns null instead of an empty DTO.
            if (domain == null)
                return null;
            StdItemUMDTO dto = new StdItemUMDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }


        /// <summary>
        /// Convert from StdItemUM to StdItemUMDTO
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDomainToDTO(StdItemUM domain, StdItemUMDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new StdItemUMDTO();
            // Factor1, Factor2 and Scale pass through unchanged; no conversion arithmetic is done
            // here.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.UMCode = domain.UMCode;
            dto.Factor1 = domain.Factor1;
            dto.Factor2 = domain.Factor2;
            dto.BaseFlag = domain.BaseFlag;
            dto.Scale = domain.Scale;
            dto.Comments = domain.Comments;

            // Only the exact string "Y" counts as base; "y", "N", null or any other value gives
            // IsBase false.
            if (dto.BaseFlag == "Y")
            {
                dto.IsBase = true;
            }
            else
            {
                dto.IsBase = false;
            }

        }

        /// <summary>
        /// Convert from StdItemUM to StdItemUMDTO
        /// </summary>
        /// <param name="lstDomain"></param>
        public static ZENSANIAList<StdItemUMDTO> ConvertDomainToDTO(ZENSANIAList<StdItemUM> lstDomain)
        {
            // Each entry goes through the single-object overload, and the source's
            // TotalRecordCount is kept for paging.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdItemUMDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert from StdItemUMDTO to StdItemUM
        /// </summary>
        /// <param name="dto"></param>
        public static StdItemUM ConvertDTOToDomain(StdItemUMDTO dto)
        {
            if (dto == null)
                return null;
            // Id 0 creates a new row object; a nonzero Id loads the stored one, so the DTO values
            // are applied on top of it.
            StdItemUM domain = object.Equals(dto.Id, 0) ? new StdItemUM() : new StdItemUMManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }


        /// <summary>
        /// Convert from StdItemUMDTO to StdItemUM
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(StdItemUMDTO dto, StdItemUM domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0) ? new StdItemUM() : new StdItemUMManager().LoadById(dto.Id);
            // Id is not copied, because the target was already picked by it.
            domain.StdItemID = dto.StdItemID;
            domain.UMCode = dto.UMCode;
            domain.Factor1 = dto.Factor1;
            domain.Factor2 = dto.Factor2;

            // IsBase true writes "Y" and false writes "N", so a round trip normalises the flag: a
            // stored "y" reads as IsBase false and is written back as "N".
            if (dto.IsBase)
            {
                domain.BaseFlag = "Y";
            }
            else
            {
                domain.BaseFlag = "N";
            }

            // Scale and Comments are copied after the flag, with no dependence on it.
            domain.Scale = dto.Scale;
            domain.Comments = dto.Comments;
        }
    }
}
