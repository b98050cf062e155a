/*
 * Converts standard-item size links, an item Id and a size code, between domain objects and DTOs.
 * The one-argument methods create the target and call the two-argument overloads for the copying.
 * The list method converts item by item and keeps the source's TotalRecordCount. In reverse, Id 0
 * starts a new object and other Ids load the stored one before it is overwritten.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
	public class StdItemSizeFactory
	{
		#region Domain To DTO

		public static StdItemSizeDTO ConvertDomainToDTO(StdItemSize domain)
		{
			if (domain == null)
				return null;

			var dto = new StdItemSizeDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		public static void ConvertDomainToDTO(StdItemSize domain, StdItemSizeDTO dto)
		{
			if (domain == null)
			{
				dto = null;
				return;
			}

			if (dto == null)
				dto = new StdItemSizeDTO();

			dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.SizeCode = domain.SizeCode;
		}

		public static ZENSANIAList<StdItemSizeDTO> ConvertDomainToDTO(ZENSANIAList<StdItemSize> lstDomain)
		{
			var t = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdItemSizeDTO>(t) { TotalRecordCount = lstDomain.TotalRecordCount };
		}

		#endregion Domain To DTO

		#region DTO To Domain

		public static StdItemSize ConvertDTOToDomain(StdItemSizeDTO dto)
		{
            if (dto == null)
                return null;

			// For example, Id 0 gives new StdItemSize(), while Id 3 gives LoadById(3), whose
			// StdItemID and SizeCode are then replaced from the DTO.
			var domain = dto.Id == 0 ? new StdItemSize() : (new StdItemSizeManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
		}

		public static void ConvertDTOToDomain(StdItemSizeDTO dto, StdItemSize domain)
		{
			if (dto == null)
			{
				domain = null;
				return;
			}

			if (domain == null)
				domain = dto.Id == 0 ? new StdItemSize() : (new StdItemSizeManager()).LoadById(dto.Id);

            domain.StdItemID = dto.StdItemID;
            domain.SizeCode = dto.SizeCode;
		}

		#endregion DTO To Domain
	}
}
