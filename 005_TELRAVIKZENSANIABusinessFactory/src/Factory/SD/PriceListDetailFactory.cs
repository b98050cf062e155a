using System;
using System.Linq;
using System.Collections.Generic;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
	/// <summary>
	///  PriceListDetail Type Factory
	/// </summary>
	public class PriceListDetailFactory
	{

		#region Convert event handlers

		/// <summary>
		/// convert domain to DTO, invoked at the end of ConvertDomainToDTO
		/// </summary>
		private static void OnConvertDomainToDTOCompleted(PriceListDetail domain, PriceListDetailDTO dto)
		{
			//invoked when execute ConvertDomainToDTO method

		}

		/// <summary>
		/// convert DTO to domain, invoked at the end of ConvertDTOToDomain
		/// </summary>
		private static void OnConvertDTOToDomainCompleted(PriceListDetailDTO dto, PriceListDetail domain)
		{
			//invoked when execute ConvertDTOToDomain method

		}
		#endregion

		/// <summary>
		/// PriceListDetail Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <returns>DTO model</returns>
		public static PriceListDetailDTO ConvertDomainToDTO(PriceListDetail domain)
		{
			if(null == domain)
			{
				return null;
			}
			PriceListDetailDTO dto = new PriceListDetailDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		/// <summary>
		///  PriceListDetail Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <param name="dto">DTO model</param>
		public static void ConvertDomainToDTO(PriceListDetail domain, PriceListDetailDTO dto)
		{
			if(null == domain)
			{
				dto = null;
				return;
			}
			
			if(null == dto)
			{
				dto = new PriceListDetailDTO();
			}
			// CreatedUser, UpdatedUser and PriceList are required; a null one throws
			// NullReferenceException.
			dto.Id = domain.Id;
			dto.ListingYear = domain.ListingYear;
			dto.UMCode = domain.UMCode;
			dto.MinQty = domain.MinQty;
			dto.Value = domain.Value;
			dto.LineStatus = domain.LineStatus;
			dto.Comments = domain.Comments;
			// The audit fields go out to the DTO but are not copied back in ConvertDTOToDomain, so
			// they cannot be changed through a DTO.
			dto.CreatedUserID = domain.CreatedUser.Id;
			dto.UpdatedUserID = domain.UpdatedUser.Id;
			dto.CreatedDate = domain.CreatedDate;
			dto.UpdatedDate = domain.UpdatedDate;
			// Brand, Category, Item and StdItem are optional; each missing one becomes a null ID,
			// not 0.
			dto.BrandID = domain.Brand == null ? (int?)null : domain.Brand.Id;
			dto.CategoryID = domain.Category == null ? (int?)null : domain.Category.Id;
			dto.ItemID = domain.Item == null ? (int?)null : domain.Item.Id;
			dto.StdItemID = domain.StdItem == null ? (int?)null : domain.StdItem.Id;
			dto.PriceListID = domain.PriceList.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
		}

		/// <summary>
		/// PriceListDetail List Domain To DTO
		/// </summary>
		/// <param name="lstDomain">domain list model</param>
		/// <returns>DTO list model</returns>
		public static ZENSANIAList<PriceListDetailDTO> ConvertDomainToDTO(ZENSANIAList<PriceListDetail> lstDomain)
		{
			// Null items become null DTOs, keeping the list's length and order; a null lstDomain
			// throws.
			var dto=lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
			ZENSANIAList<PriceListDetailDTO> ReturnList=new ZENSANIAList<PriceListDetailDTO>(dto);
			// The total is copied from the source so paged results keep the full record count.
			ReturnList.TotalRecordCount = lstDomain.TotalRecordCount;
			return ReturnList;
		}

		/// <summary>
		/// PriceListDetail DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <returns>domain model</returns>
		public static PriceListDetail ConvertDTOToDomain(PriceListDetailDTO dto)
		{
		    if(null == dto)
		    {
		        return null;
		    }
			
            // Id 0 means a new line; any other Id loads the stored line so its fields are
            // overwritten.
            PriceListDetail domain = Equals(dto.Id, 0) ? new PriceListDetail() : new PriceListDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		/// <summary>
		/// DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <param name="domain">domain model</param>
		public static void ConvertDTOToDomain(PriceListDetailDTO dto, PriceListDetail domain)
		{
			if(null == dto)
			{
				domain = null;
				return;
			}
			
			if(null == domain)
			{
				domain = Equals(dto.Id, 0) ? new PriceListDetail() : new PriceListDetailManager().LoadById(dto.Id);
			}
			// Id, the created and updated users and the created and updated dates are not set
			// here; they keep whatever the new or loaded entity holds.
			domain.ListingYear = dto.ListingYear;
			domain.UMCode = dto.UMCode;
			domain.MinQty = dto.MinQty;
			domain.Value = dto.Value;
			domain.LineStatus = dto.LineStatus;
			domain.Comments = dto.Comments;
			var bamanagerBrand = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.BrandManager();
			// An ID with no value clears the reference; each ID with a value costs one lookup, so
			// up to four lookups happen before PriceList.
			domain.Brand = dto.BrandID.HasValue ? bamanagerBrand.LoadById(dto.BrandID.Value) : null;
			var bamanagerCategory = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CategoryManager();
			domain.Category = dto.CategoryID.HasValue ? bamanagerCategory.LoadById(dto.CategoryID.Value) : null;
			var bamanagerItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
			domain.Item = dto.ItemID.HasValue ? bamanagerItem.LoadById(dto.ItemID.Value) : null;
			var bamanagerStdItem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
			domain.StdItem = dto.StdItemID.HasValue ? bamanagerStdItem.LoadById(dto.StdItemID.Value) : null;
			var manager = new PriceListManager();
			// PriceList is required and always reloaded by PriceListID, even if the domain already
			// holds it.
			domain.PriceList =manager.LoadById(dto.PriceListID);
			OnConvertDTOToDomainCompleted(dto, domain);
		}


	}
}
