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
	///  OrderPlanDetail Type Factory
	/// </summary>
	public class OrderPlanDetailFactory
	{

		#region Convert event handlers

		/// <summary>
		/// convert domain to DTO, invoked at the end of ConvertDomainToDTO
		/// </summary>
		private static void OnConvertDomainToDTOCompleted(OrderPlanDetail domain, OrderPlanDetailDTO dto)
		{
			//invoked when execute ConvertDomainToDTO method

		}

		/// <summary>
		/// convert DTO to domain, invoked at the end of ConvertDTOToDomain
		/// </summary>
		private static void OnConvertDTOToDomainCompleted(OrderPlanDetailDTO dto, OrderPlanDetail domain)
		{
			//invoked when execute ConvertDTOToDomain method

		}
		#endregion

		/// <summary>
		/// OrderPlanDetail Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <returns>DTO model</returns>
		public static OrderPlanDetailDTO ConvertDomainToDTO(OrderPlanDetail domain)
		{
			// A null domain gives a null DTO, so callers must handle null results.
			if(null == domain)
			{
				return null;
			}
			OrderPlanDetailDTO dto = new OrderPlanDetailDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		/// <summary>
		///  OrderPlanDetail Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <param name="dto">DTO model</param>
		public static void ConvertDomainToDTO(OrderPlanDetail domain, OrderPlanDetailDTO dto)
		{
			if(null == domain)
			{
				dto = null;
				return;
			}
			
			if(null == dto)
			{
				dto = new OrderPlanDetailDTO();
			}
			dto.Id = domain.Id;
			dto.PlannedDate = domain.PlannedDate;
			dto.PlannedQty = domain.PlannedQty;
			dto.InvAllocDate = domain.InvAllocDate;
			dto.AllocatedQty = domain.AllocatedQty;
			dto.BaseAllocQty = domain.BaseAllocQty;
			dto.Status = domain.Status;
			// StorageArea is optional: a missing one becomes a null StorageAreaID, not 0.
			dto.StorageAreaID = domain.StorageArea == null ? (int?)null : domain.StorageArea.Id;
			// Order and OrderDetail are required here; if either is null, this line or the next
			// throws NullReferenceException.
			dto.OrderID = domain.Order.Id;
			dto.OrderDetailID = domain.OrderDetail.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
		}

		/// <summary>
		/// OrderPlanDetail List Domain To DTO
		/// </summary>
		/// <param name="lstDomain">domain list model</param>
		/// <returns>DTO list model</returns>
		public static ZENSANIAList<OrderPlanDetailDTO> ConvertDomainToDTO(ZENSANIAList<OrderPlanDetail> lstDomain)
		{
			// Null items in the list map to null DTOs rather than being dropped, so the result has
			// the same length and order as the input.
			var dto=lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
			ZENSANIAList<OrderPlanDetailDTO> ReturnList=new ZENSANIAList<OrderPlanDetailDTO>(dto);
			// TotalRecordCount is carried over rather than recounted, so a paged list keeps the
			// full total, e.g. 20 items of 350 still reports 350.
			ReturnList.TotalRecordCount = lstDomain.TotalRecordCount;
			return ReturnList;
		}

		/// <summary>
		/// OrderPlanDetail DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <returns>domain model</returns>
		public static OrderPlanDetail ConvertDTOToDomain(OrderPlanDetailDTO dto)
		{
		    if(null == dto)
		    {
		        return null;
		    }
			
            // An Id of 0 marks a new record; any other Id loads the stored entity so that its
            // fields are overwritten in place.
            OrderPlanDetail domain = Equals(dto.Id, 0) ? new OrderPlanDetail() : new OrderPlanDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		/// <summary>
		/// DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <param name="domain">domain model</param>
		public static void ConvertDTOToDomain(OrderPlanDetailDTO dto, OrderPlanDetail domain)
		{
			if(null == dto)
			{
				domain = null;
				return;
			}
			
			if(null == domain)
			{
				domain = Equals(dto.Id, 0) ? new OrderPlanDetail() : new OrderPlanDetailManager().LoadById(dto.Id);
			}
			// Id is never copied from the DTO; it is fixed by the new-or-load choice made before
			// this point.
			domain.PlannedDate = dto.PlannedDate;
			domain.PlannedQty = dto.PlannedQty;
			domain.InvAllocDate = dto.InvAllocDate;
			domain.AllocatedQty = dto.AllocatedQty;
			domain.BaseAllocQty = dto.BaseAllocQty;
			domain.Status = dto.Status;
			var bamanagerStorageArea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
			// A StorageAreaID with no value clears the reference to null; one with a value costs a
			// lookup.
			domain.StorageArea = dto.StorageAreaID.HasValue ? bamanagerStorageArea.LoadById(dto.StorageAreaID.Value) : null;
			var manager = new OrderManager();
			// Order and OrderDetail are always reloaded by ID, even when the domain already holds
			// them, so every call costs two lookups.
			domain.Order =manager.LoadById(dto.OrderID);
			var manager2 = new OrderDetailManager();
			domain.OrderDetail =manager2.LoadById(dto.OrderDetailID);
			OnConvertDTOToDomainCompleted(dto, domain);
		}


	}
}
