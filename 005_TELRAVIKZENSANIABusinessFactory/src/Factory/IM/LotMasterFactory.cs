// -----------------------------------------------------------------
// NOTE: This code is auto-generated
// Created Date: 15/08/12
// -----------------------------------------------------------------

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
	using TELRAVIK.ZENSANIA.Business.Factory.IM;

	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.Linq;
	using System.Xml.Serialization;
	using TELRAVIK.Framework.Common.Collections;
	using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
	using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
	/// <summary>
	/// Static converter between LotMaster and LotMasterDTO. Single-argument overloads allocate the
	/// target and call the two-argument overloads. The domain-to-DTO path also fills display fields
	/// through its completion hook.
	/// </summary>
	public class LotMasterFactory
	{
		/// <summary>
		/// Adds the standard item's code and name to the DTO after the main copy. It relies on
		/// domain.StdItem being non-null, which the StdItemID copy already requires.
		/// </summary>
		static void OnConvertDomainToDTOCompleted(LotMaster domain, LotMasterDTO dto)
        {
            dto.StdItemCode = domain.StdItem.ItemCode;
            dto.StdItemName = domain.StdItem.ItemName;
        }
		
		/// <summary>
		/// Called after each DTO-to-domain copy. It is empty, so nothing more is set.
		/// </summary>
		static void OnConvertDTOToDomainCompleted(LotMasterDTO dto, LotMaster domain)
		{
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">LotMaster domain</param>
		/// <returns>converted DTO</returns>
		public static LotMasterDTO ConvertDomainToDTO(LotMaster domain)
		{
			// A null LotMaster yields null rather than an empty DTO.
			if (domain == null)
			{
				return null;
			}
            var dto = new LotMasterDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">LotMaster domain</param>
		/// <param name="dto">converted DTO</param>
		public static void ConvertDomainToDTO(LotMaster domain, LotMasterDTO dto)
		{
			// dto is a by-value parameter, so the null set here and any DTO created below stay
			// local. Callers must pass the DTO to fill.
			if (domain == null)
			{
				dto = null;
				return;
			}
			if (dto == null)
            {
                dto = new LotMasterDTO();
            }
            dto.Id = domain.Id;
			dto.LotNo = domain.LotNo;
			dto.Manufacture = domain.Manufacture;
			dto.ManufactureDate = domain.ManufactureDate;
			dto.ExpireDate = domain.ExpireDate;
			dto.VendorName = domain.VendorName;
			dto.ManufactureLotNo = domain.ManufactureLotNo;
			dto.VendorLotNo = domain.VendorLotNo;
			dto.OriginalQty = domain.OriginalQty;
			dto.QualityLevel = domain.QualityLevel;
			// BGEntity and StdItem are read without null checks and must be set.
			dto.BGID = domain.BGEntity.Id;
			// Item is optional: a null Item gives a null ItemID. For example, an Item with Id 7
			// gives ItemID 7.
			dto.ItemID = (domain.Item != null) ? (int?)domain.Item.Id : null;
			dto.StdItemID = domain.StdItem.Id;

			OnConvertDomainToDTOCompleted(domain, dto);
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="lstDomain">ZENSANIAList<LotMaster> lstDomain</param>
		/// <returns>converted EASLIst<DTO></returns>
		public static ZENSANIAList<LotMasterDTO> ConvertDomainToDTO(ZENSANIAList<LotMaster> lstDomain)
		{
			// lstDomain must not be null. Null items map to null entries at the same positions.
			List<LotMasterDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

			// TotalRecordCount comes from the source list, not from the number of converted items.
			return new ZENSANIAList<LotMasterDTO>(lstDTO)
					{
						TotalRecordCount = lstDomain.TotalRecordCount
					};
		}

		/// <summary>
		/// Convert DTO to Domain
		/// </summary>		
		/// <param name="dto">DTO LotMasterDTO</param>
		/// <returns>converted Domain</returns>
		public static LotMaster ConvertDTOToDomain(LotMasterDTO dto)
		{
			if (dto == null)
			{
				return null;
			}
			// Id 0 creates a new LotMaster. Any other Id loads the saved one, whose unmapped
			// fields are kept. Id 3, for instance, loads lot record 3 and overwrites it.
			var domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.LotMasterManager().LoadById(dto.Id) : new LotMaster());
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		public static void ConvertDTOToDomain(LotMasterDTO dto, LotMaster domain)
		{
			if (dto == null)
			{
				// Assigning domain affects only the local parameter, as does an entity loaded
				// below when domain is null.
				domain = null;
				return;
			}
            if (domain == null)
			{
                domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.LotMasterManager().LoadById(dto.Id) : new LotMaster());
			}
			// Id is not copied from the DTO. It comes from the loaded entity or stays at the
			// default for a new one.
			domain.LotNo = dto.LotNo;
			domain.Manufacture = dto.Manufacture;
			domain.ManufactureDate = dto.ManufactureDate;
			domain.ExpireDate = dto.ExpireDate;
			domain.VendorName = dto.VendorName;
			domain.ManufactureLotNo = dto.ManufactureLotNo;
			domain.VendorLotNo = dto.VendorLotNo;
			domain.OriginalQty = dto.OriginalQty;
			domain.QualityLevel = dto.QualityLevel;
			// BGID is resolved through EntityManager with a fresh manager instance.
			domain.BGEntity = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.BGID);
			// A null ItemID sets Item to null without any lookup. Otherwise the value is cast to
			// int and loaded.
			domain.Item = dto.ItemID == null ? null : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager().LoadById((int)dto.ItemID);
			domain.StdItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager().LoadById(dto.StdItemID);

			OnConvertDTOToDomainCompleted(dto, domain);
		} 
	}
}
