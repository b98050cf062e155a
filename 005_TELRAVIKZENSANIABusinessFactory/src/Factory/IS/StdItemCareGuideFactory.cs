/*
 * Maps care-guide entries between domain objects and DTOs: the owning standard item's Id and the
 * wash, bleach, dry, iron and dry-clean symbol codes. The one-argument conversions create the
 * target and then call the two-argument overloads that copy the fields. The list conversion
 * applies the single-object path to every item. Going back to the domain, a DTO Id of 0 produces a
 * new object; any other Id loads the stored record first.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
	public class StdItemCareGuideFactory
	{
		#region Domain To DTO

		public static StdItemCareGuideDTO ConvertDomainToDTO(StdItemCareGuide domain)
		{
			if (domain == null)
				return null;

			var dto = new StdItemCareGuideDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		public static void ConvertDomainToDTO(StdItemCareGuide domain, StdItemCareGuideDTO dto)
		{
			if (domain == null)
			{
				dto = null;
				return;
			}

			if (dto == null)
				dto = new StdItemCareGuideDTO();

			dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.WashSymbolCode = domain.WashSymbolCode;
            dto.BleachSymbolCode = domain.BleachSymbolCode;
            dto.DrySymbolCode = domain.DrySymbolCode;
            dto.IronSymbolCode = domain.IronSymbolCode;
            dto.DrycleanSymbolCode = domain.DrycleanSymbolCode;
		}

		public static ZENSANIAList<StdItemCareGuideDTO> ConvertDomainToDTO(ZENSANIAList<StdItemCareGuide> lstDomain)
		{
			// ToList runs the conversion once here, and the new list carries the source
			// TotalRecordCount rather than the count of t.
			var t = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdItemCareGuideDTO>(t) { TotalRecordCount = lstDomain.TotalRecordCount };
		}

		#endregion Domain To DTO

		#region DTO To Domain

		public static StdItemCareGuide ConvertDTOToDomain(StdItemCareGuideDTO dto)
		{
            if (dto == null)
                return null;

			// For example, a DTO with Id 5 loads record 5 through the manager, which then has
			// StdItemID and the five symbol codes replaced by the DTO's values.
			var domain = dto.Id == 0 ? new StdItemCareGuide() : (new StdItemCareGuideManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
		}

		public static void ConvertDTOToDomain(StdItemCareGuideDTO dto, StdItemCareGuide domain)
		{
			if (dto == null)
			{
				domain = null;
				return;
			}

			if (domain == null)
				domain = dto.Id == 0 ? new StdItemCareGuide() : (new StdItemCareGuideManager()).LoadById(dto.Id);

            domain.StdItemID = dto.StdItemID;
            domain.WashSymbolCode = dto.WashSymbolCode;
            domain.BleachSymbolCode = dto.BleachSymbolCode;
            domain.DrySymbolCode = dto.DrySymbolCode;
            domain.IronSymbolCode = dto.IronSymbolCode;
            domain.DrycleanSymbolCode = dto.DrycleanSymbolCode;
		}

		#endregion DTO To Domain
	}
}
