/*
 * Maps standard-item ingredient rows (item Id, ingredient, percentage) between domain objects and
 * DTOs. Single conversions create the target object and delegate field copying to the two-argument
 * overloads. List conversion funnels each item through the single path while carrying
 * TotalRecordCount over. Converting back, Id 0 yields a fresh domain object and any other Id loads
 * the stored one, whose fields are then overwritten.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
	public class StdItemIngredientFactory
	{
		#region Domain To DTO

		public static StdItemIngredientDTO ConvertDomainToDTO(StdItemIngredient domain)
		{
			if (domain == null)
				return null;

			var dto = new StdItemIngredientDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		public static void ConvertDomainToDTO(StdItemIngredient domain, StdItemIngredientDTO dto)
		{
			if (domain == null)
			{
				dto = null;
				return;
			}

			if (dto == null)
				dto = new StdItemIngredientDTO();

			dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.Ingredient = domain.Ingredient;
            dto.Percentage = domain.Percentage;
		}

		public static ZENSANIAList<StdItemIngredientDTO> ConvertDomainToDTO(ZENSANIAList<StdItemIngredient> lstDomain)
		{
			// A null lstDomain throws when Items is read; null elements become null DTOs.
			var t = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdItemIngredientDTO>(t) { TotalRecordCount = lstDomain.TotalRecordCount };
		}

		#endregion Domain To DTO

		#region DTO To Domain

		public static StdItemIngredient ConvertDTOToDomain(StdItemIngredientDTO dto)
		{
            if (dto == null)
                return null;

			var domain = dto.Id == 0 ? new StdItemIngredient() : (new StdItemIngredientManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
		}

		/// <summary>
		/// Id is left alone on the domain object, so an existing record keeps the identity it was
		/// loaded with.
		/// </summary>
		public static void ConvertDTOToDomain(StdItemIngredientDTO dto, StdItemIngredient domain)
		{
			if (dto == null)
			{
				domain = null;
				return;
			}

			if (domain == null)
				domain = dto.Id == 0 ? new StdItemIngredient() : (new StdItemIngredientManager()).LoadById(dto.Id);

            domain.StdItemID = dto.StdItemID;
            domain.Ingredient = dto.Ingredient;
            domain.Percentage = dto.Percentage;
		}

		#endregion DTO To Domain
	}
}
