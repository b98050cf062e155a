/*
 * Converts size groups between the domain object and its DTO in both directions. The one-argument
 * methods build the target and hand the field copying to the two-argument overloads. The list
 * overload runs each item through the one-argument path. Converting back picks a new object for Id
 * 0 or loads the stored one, then overwrites only code and name.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
	public class SizeGroupFactory
	{
		#region Domain To DTO

		public static SizeGroupDTO ConvertDomainToDTO(SizeGroup domain)
		{
			if (domain == null)
				return null;

			var dto = new SizeGroupDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		public static void ConvertDomainToDTO(SizeGroup domain, SizeGroupDTO dto)
		{
			if (domain == null)
			{
				dto = null;
				return;
			}

			if (dto == null)
				dto = new SizeGroupDTO();

			dto.Id = domain.Id;
			dto.SizeGroupCode = domain.SizeGroupCode;
			dto.SizeGroupName = domain.SizeGroupName;
		}

		public static ZENSANIAList<SizeGroupDTO> ConvertDomainToDTO(ZENSANIAList<SizeGroup> lstDomain)
		{
			var t = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            // TotalRecordCount is taken from the source list rather than counted from t, so the
            // result reports the source's total, not the number of converted items.
            return new ZENSANIAList<SizeGroupDTO>(t) { TotalRecordCount = lstDomain.TotalRecordCount };
		}

		#endregion Domain To DTO

		#region DTO To Domain

		public static SizeGroup ConvertDTOToDomain(SizeGroupDTO dto)
		{
            if (dto == null)
                return null;

			// Id 0 marks an unsaved record. For example, Id 0 gives a new SizeGroup, while Id 12
			// gives LoadById(12), whose code and name the next call then replaces with the DTO's
			// values.
			var domain = dto.Id == 0 ? new SizeGroup() : (new SizeGroupManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
		}

		public static void ConvertDTOToDomain(SizeGroupDTO dto, SizeGroup domain)
		{
			if (dto == null)
			{
				domain = null;
				return;
			}

			if (domain == null)
				domain = dto.Id == 0 ? new SizeGroup() : (new SizeGroupManager()).LoadById(dto.Id);

			domain.SizeGroupCode = dto.SizeGroupCode;
			domain.SizeGroupName = dto.SizeGroupName;
		}

		#endregion DTO To Domain
	}
}
