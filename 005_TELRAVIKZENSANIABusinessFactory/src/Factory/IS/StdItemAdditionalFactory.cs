/*
 * Copies the additional standard-item attributes (Id, the UDF fields, wave code, season code and
 * grade) between the domain object and its DTO. Single-object conversion creates the target and
 * delegates to the two-argument overload. The list overload maps each item the same way and keeps
 * the source's total record count. Converting a DTO back either starts a new object when Id is 0
 * or loads the existing one through the manager before overwriting its fields.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
	public class StdItemAdditionalFactory
	{
		#region Domain To DTO

		public static StdItemAdditionalDTO ConvertDomainToDTO(StdItemAdditional domain)
		{
			if (domain == null)
				return null;

			var dto = new StdItemAdditionalDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		/// <summary>
		/// Fills the DTO supplied by the caller; a null domain returns without changing the
		/// caller's DTO.
		/// </summary>
		public static void ConvertDomainToDTO(StdItemAdditional domain, StdItemAdditionalDTO dto)
		{
			if (domain == null)
			{
				dto = null;
				return;
			}

			if (dto == null)
				dto = new StdItemAdditionalDTO();

			dto.Id = domain.Id;
            dto.UDF1 = domain.UDF1;
            dto.UDF2 = domain.UDF2;
            dto.UDF3 = domain.UDF3;
            dto.UDF4 = domain.UDF4;
            dto.UDF5 = domain.UDF5;
            dto.UDF51 = domain.UDF51;
            dto.UDF60 = domain.UDF60;
            dto.WaveCode = domain.WaveCode;
            dto.SeasonCode = domain.SeasonCode;
            dto.Grade = domain.Grade;
		}

		public static ZENSANIAList<StdItemAdditionalDTO> ConvertDomainToDTO(ZENSANIAList<StdItemAdditional> lstDomain)
		{
			// lstDomain must be non-null, because Items is read directly; a null entry in Items
			// maps to a null DTO through the null check in the one-argument overload.
			var t = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<StdItemAdditionalDTO>(t) { TotalRecordCount = lstDomain.TotalRecordCount };
		}

		#endregion Domain To DTO

		#region DTO To Domain

		public static StdItemAdditional ConvertDTOToDomain(StdItemAdditionalDTO dto)
		{
            if (dto == null)
                return null;

			var domain = dto.Id == 0 ? new StdItemAdditional() : (new StdItemAdditionalManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
		}

		/// <summary>
		/// Writes the ten attribute fields onto domain but not Id, so an object loaded by Id keeps
		/// its identity.
		/// </summary>
		public static void ConvertDTOToDomain(StdItemAdditionalDTO dto, StdItemAdditional domain)
		{
			if (dto == null)
			{
				domain = null;
				return;
			}

			if (domain == null)
				domain = dto.Id == 0 ? new StdItemAdditional() : (new StdItemAdditionalManager()).LoadById(dto.Id);

            domain.UDF1 = dto.UDF1;
            domain.UDF2 = dto.UDF2;
            domain.UDF3 = dto.UDF3;
            domain.UDF4 = dto.UDF4;
            domain.UDF5 = dto.UDF5;
            domain.UDF51 = dto.UDF51;
            domain.UDF60 = dto.UDF60;
            domain.WaveCode = dto.WaveCode;
            domain.SeasonCode = dto.SeasonCode;
            domain.Grade = dto.Grade;
		}

		#endregion DTO To Domain
	}
}
