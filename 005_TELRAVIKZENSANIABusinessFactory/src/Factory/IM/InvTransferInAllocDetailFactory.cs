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
	/// Static converter between the InvTransferInAllocDetail entity and its DTO. The one-argument
	/// overloads create the target object and hand the field copying to the two-argument overloads,
	/// which finish by calling the matching On...Completed hook.
	/// </summary>
	public class InvTransferInAllocDetailFactory
	{
		/// <summary>
		/// Called at the end of every domain-to-DTO copy, once both objects are filled. It is empty
		/// here, so it adds nothing to the result.
		/// </summary>
		static void OnConvertDomainToDTOCompleted(InvTransferInAllocDetail domain, InvTransferInAllocDetailDTO dto)
		{
		}
		
		/// <summary>
		/// Called at the end of every DTO-to-domain copy, after all references have been loaded. It
		/// is empty here.
		/// </summary>
		static void OnConvertDTOToDomainCompleted(InvTransferInAllocDetailDTO dto, InvTransferInAllocDetail domain)
		{
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">InvTransferInAllocDetail domain</param>
		/// <returns>converted DTO</returns>
		public static InvTransferInAllocDetailDTO ConvertDomainToDTO(InvTransferInAllocDetail domain)
		{
			// A null entity produces a null DTO, not an empty one.
			if (domain == null)
			{
				return null;
			}
            var dto = new InvTransferInAllocDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">InvTransferInAllocDetail domain</param>
		/// <param name="dto">converted DTO</param>
		public static void ConvertDomainToDTO(InvTransferInAllocDetail domain, InvTransferInAllocDetailDTO dto)
		{
			// dto is passed by value, so setting it to null here, or creating a new instance
			// below, changes only the local parameter. Callers must pass the instance they want
			// filled.
			if (domain == null)
			{
				dto = null;
				return;
			}
			if (dto == null)
            {
                dto = new InvTransferInAllocDetailDTO();
            }
            dto.Id = domain.Id;
			dto.InvSummaryID = domain.InvSummaryID;
			dto.LotNo = domain.LotNo;
			dto.LocationCode = domain.LocationCode;
			dto.UMCode = domain.UMCode;
			dto.Qty = domain.Qty;
			dto.BaseQty = domain.BaseQty;
			// These navigation properties are read without null checks. CreatedUser, UpdatedUser,
			// Item, StdItem, StorageArea, InvTransfer and InvTransferDetail must all be set on the
			// entity, or a NullReferenceException is thrown.
			dto.CreatedUserID = domain.CreatedUser.Id;
			dto.UpdatedUserID = domain.UpdatedUser.Id;
			dto.CreatedDate = domain.CreatedDate;
			dto.UpdatedDate = domain.UpdatedDate;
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
		/// <param name="lstDomain">ZENSANIAList<InvTransferInAllocDetail> lstDomain</param>
		/// <returns>converted EASLIst<DTO></returns>
		public static ZENSANIAList<InvTransferInAllocDetailDTO> ConvertDomainToDTO(ZENSANIAList<InvTransferInAllocDetail> lstDomain)
		{
			// lstDomain itself must not be null. A null item maps to a null entry, so the result
			// keeps the count and order of Items.
			List<InvTransferInAllocDetailDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

			// TotalRecordCount is copied from the source list rather than recomputed from lstDTO,
			// so any total the source carries beyond its Items is preserved.
			return new ZENSANIAList<InvTransferInAllocDetailDTO>(lstDTO)
					{
						TotalRecordCount = lstDomain.TotalRecordCount
					};
		}

		/// <summary>
		/// Convert DTO to Domain
		/// </summary>		
		/// <param name="dto">DTO InvTransferInAllocDetailDTO</param>
		/// <returns>converted Domain</returns>
		public static InvTransferInAllocDetail ConvertDTOToDomain(InvTransferInAllocDetailDTO dto)
		{
			if (dto == null)
			{
				return null;
			}
			// A non-zero Id loads the stored entity, so fields this mapping does not touch keep
			// their saved values. Id 0 (the int default) creates a new entity. For example, Id 15
			// loads record 15 and then overwrites its quantities and references.
			var domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferInAllocDetailManager().LoadById(dto.Id) : new InvTransferInAllocDetail());
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		public static void ConvertDTOToDomain(InvTransferInAllocDetailDTO dto, InvTransferInAllocDetail domain)
		{
			if (dto == null)
			{
				// domain is passed by value, so this null, or an entity loaded below when domain
				// is null, exists only in the local parameter.
				domain = null;
				return;
			}
            if (domain == null)
			{
                domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferInAllocDetailManager().LoadById(dto.Id) : new InvTransferInAllocDetail());
			}
			// Id, the user references and the created/updated dates are not copied back. The
			// entity keeps whatever the loaded or new instance already holds.
			domain.InvSummaryID = dto.InvSummaryID;
			domain.LotNo = dto.LotNo;
			domain.LocationCode = dto.LocationCode;
			domain.UMCode = dto.UMCode;
			domain.Qty = dto.Qty;
			domain.BaseQty = dto.BaseQty;
			// Each reference is resolved by a new manager instance calling LoadById with the id
			// from the DTO, so one conversion makes five LoadById calls.
			domain.Item = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager().LoadById(dto.ItemID);
			domain.StdItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager().LoadById(dto.StdItemID);
			domain.StorageArea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager().LoadById(dto.StorageAreaID);
			domain.InvTransfer = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferManager().LoadById(dto.InvTransferID);
			domain.InvTransferDetail = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvTransferDetailManager().LoadById(dto.InvTransferDetailID);

			OnConvertDTOToDomainCompleted(dto, domain);
		} 
	}
}
