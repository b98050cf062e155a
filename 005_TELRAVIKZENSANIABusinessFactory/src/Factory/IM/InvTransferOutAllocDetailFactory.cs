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
	/// Static converter between the InvTransferOutAllocDetail entity and its DTO. The
	/// single-argument overloads allocate the target and delegate to the two-argument overloads,
	/// which copy fields and then run the completion hook.
	/// </summary>
	public class InvTransferOutAllocDetailFactory
	{
		/// <summary>
		/// Runs after the domain-to-DTO copy with both objects populated. Its empty body leaves the
		/// DTO unchanged.
		/// </summary>
		static void OnConvertDomainToDTOCompleted(InvTransferOutAllocDetail domain, InvTransferOutAllocDetailDTO dto)
		{
		}
		
		/// <summary>
		/// Runs after the DTO-to-domain copy once every reference is loaded. Its empty body leaves
		/// the entity unchanged.
		/// </summary>
		static void OnConvertDTOToDomainCompleted(InvTransferOutAllocDetailDTO dto, InvTransferOutAllocDetail domain)
		{
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">InvTransferOutAllocDetail domain</param>
		/// <returns>converted DTO</returns>
		public static InvTransferOutAllocDetailDTO ConvertDomainToDTO(InvTransferOutAllocDetail domain)
		{
			// A null entity short-circuits to a null DTO.
			if (domain == null)
			{
				return null;
			}
            var dto = new InvTransferOutAllocDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">InvTransferOutAllocDetail domain</param>
		/// <param name="dto">converted DTO</param>
		public static void ConvertDomainToDTO(InvTransferOutAllocDetail domain, InvTransferOutAllocDetailDTO dto)
		{
			// Both assignments to dto in this method affect only the by-value parameter. The
			// caller keeps its own reference, so a non-null dto must be supplied to receive the
			// copied values.
			if (domain == null)
			{
				dto = null;
				return;
			}
			if (dto == null)
            {
                dto = new InvTransferOutAllocDetailDTO();
            }
            dto.Id = domain.Id;
			dto.InvSummaryID = domain.InvSummaryID;
			dto.LotNo = domain.LotNo;
			dto.LocationCode = domain.LocationCode;
			dto.UMCode = domain.UMCode;
			dto.Qty = domain.Qty;
			dto.BaseQty = domain.BaseQty;
			dto.CreatedDate = domain.CreatedDate;
			// CreatedUser and UpdatedUser are dereferenced directly, as are Item, StdItem,
			// StorageArea, InvTransfer and InvTransferDetail below. Any of them being null throws
			// a NullReferenceException.
			dto.CreatedUserID = domain.CreatedUser.Id;
			dto.UpdatedDate = domain.UpdatedDate;
			dto.UpdatedUserID = domain.UpdatedUser.Id;
			dto.ItemID = domain.Item.Id;
			dto.StdItemID = domain.StdItem.Id;
			dto.StorageAreaID = domain.StorageArea.Id;
			dto.InvTransferID = domain.InvTransfer.Id;
			dto.InvTransferDetailID = domain.InvTransferDetail.Id;

			OnConvertDomainToDTOCompleted(domain, dto);
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="lstDomain">ZENSANIAList<InvTransferOutAllocDetail> lstDomain</param>
		/// <returns>converted EASLIst<DTO></returns>
		public static ZENSANIAList<InvTransferOutAllocDetailDTO> ConvertDomainToDTO(ZENSANIAList<InvTransferOutAllocDetail> lstDomain)
		{
			// Throws if lstDomain is null. Null items become null DTOs, so positions line up one
			// to one with Items.
			List<InvTransferOutAllocDetailDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

			// The total count is taken from the source list instead of lstDTO.Count, so a paged
			// total passes through unchanged.
			return new ZENSANIAList<InvTransferOutAllocDetailDTO>(lstDTO)
					{
						TotalRecordCount = lstDomain.TotalRecordCount
					};
		}

		/// <summary>
		/// Convert DTO to Domain
		/// </summary>		
		/// <param name="dto">DTO InvTransferOutAllocDetailDTO</param>
		/// <returns>converted Domain</returns>
		public static InvTransferOutAllocDetail ConvertDTOToDomain(InvTransferOutAllocDetailDTO dto)
		{
			if (dto == null)
			{
				return null;
			}
			// The choice depends on Id: a value other than 0 loads that saved entity to be
			// updated, while 0 builds a new one. For instance, Id 8 loads entity 8, and the
			// mapping then replaces its fields.
			var domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferOutAllocDetailManager().LoadById(dto.Id) : new InvTransferOutAllocDetail());
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		public static void ConvertDTOToDomain(InvTransferOutAllocDetailDTO dto, InvTransferOutAllocDetail domain)
		{
			if (dto == null)
			{
				// Because domain is a by-value parameter, this null, like an entity created below
				// for a null domain, is not visible to the caller.
				domain = null;
				return;
			}
            if (domain == null)
			{
                domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferOutAllocDetailManager().LoadById(dto.Id) : new InvTransferOutAllocDetail());
			}
			// Id, dates and user references are not written from the DTO. They stay as the loaded
			// or newly constructed entity has them.
			domain.InvSummaryID = dto.InvSummaryID;
			domain.LotNo = dto.LotNo;
			domain.LocationCode = dto.LocationCode;
			domain.UMCode = dto.UMCode;
			domain.Qty = dto.Qty;
			domain.BaseQty = dto.BaseQty;
			// Every reference id from the DTO goes through its own new manager's LoadById, giving
			// five lookups per conversion.
			domain.Item = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager().LoadById(dto.ItemID);
			domain.StdItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager().LoadById(dto.StdItemID);
			domain.StorageArea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager().LoadById(dto.StorageAreaID);
			domain.InvTransfer = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager().LoadById(dto.InvTransferID);
			domain.InvTransferDetail = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferDetailManager().LoadById(dto.InvTransferDetailID);

			OnConvertDTOToDomainCompleted(dto, domain);
		} 
	}
}
