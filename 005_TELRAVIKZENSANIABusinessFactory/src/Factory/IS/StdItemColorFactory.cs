/*
 * Converts standard-item colour links, an item Id plus a colour code, between domain objects and
 * DTOs. One-argument methods allocate the target and call the two-argument overloads. The list
 * method maps each entry and preserves the source's total record count. In the reverse direction,
 * the Id decides between a new object and one loaded through the manager.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
	public class StdItemColorFactory
	{
		#region Domain To DTO

		public static StdItemColorDTO ConvertDomainToDTO(StdItemColor domain)
		{
			if (domain == null)
				return null;

			var dto = new StdItemColorDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		/// <summary>
		/// Copies Id, StdItemID and ColorCode into the supplied DTO; a null domain leaves that DTO
		/// untouched.
		/// </summary>
		public static void ConvertDomainToDTO(StdItemColor domain, StdItemColorDTO dto)
		{
			if (domain == null)
			{
				dto = null;
				return;
			}

			if (dto == null)
				dto = new StdItemColorDTO();

			dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.ColorCode = domain.ColorCode;
		}

		public static ZENSANIAList<StdItemColorDTO> ConvertDomainToDTO(ZENSANIAList<StdItemColor> lstDomain)
		{
			var t = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdItemColorDTO>(t) { TotalRecordCount = lstDomain.TotalRecordCount };
		}

		#endregion Domain To DTO

		#region DTO To Domain

		public static StdItemColor ConvertDTOToDomain(StdItemColorDTO dto)
		{
            if (dto == null)
                return null;

			var domain = dto.Id == 0 ? new StdItemColor() : (new StdItemColorManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
		}

		public static void ConvertDTOToDomain(StdItemColorDTO dto, StdItemColor domain)
		{
			if (dto == null)
			{
				domain = null;
				return;
			}

			// Reached only when the caller passes no domain object; the same Id-0 rule as the
			// one-argument overload applies.
			if (domain == null)
				domain = dto.Id == 0 ? new StdItemColor() : (new StdItemColorManager()).LoadById(dto.Id);

            domain.StdItemID = dto.StdItemID;
            domain.ColorCode = dto.ColorCode;
		}

		#endregion DTO To Domain
	}
}
