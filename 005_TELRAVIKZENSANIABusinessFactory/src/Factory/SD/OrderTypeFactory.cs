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
	///  OrderType Type Factory
	/// </summary>
	public class OrderTypeFactory
	{

		#region Convert event handlers

		/// <summary>
		/// convert domain to DTO, invoked at the end of ConvertDomainToDTO
		/// </summary>
		private static void OnConvertDomainToDTOCompleted(OrderType domain, OrderTypeDTO dto)
		{
			//invoked when execute ConvertDomainToDTO method

		}

		/// <summary>
		/// convert DTO to domain, invoked at the end of ConvertDTOToDomain
		/// </summary>
		private static void OnConvertDTOToDomainCompleted(OrderTypeDTO dto, OrderType domain)
		{
			//invoked when execute ConvertDTOToDomain method

		}
		#endregion

		/// <summary>
		/// OrderType Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <returns>DTO model</returns>
		public static OrderTypeDTO ConvertDomainToDTO(OrderType domain)
		{
			if(null == domain)
			{
				return null;
			}
			OrderTypeDTO dto = new OrderTypeDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		/// <summary>
		///  OrderType Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <param name="dto">DTO model</param>
		public static void ConvertDomainToDTO(OrderType domain, OrderTypeDTO dto)
		{
			if(null == domain)
			{
				dto = null;
				return;
			}
			
			if(null == dto)
			{
				dto = new OrderTypeDTO();
			}
			// Every field maps one to one with no lookups, so this conversion does not touch the
			// data access layer.
			dto.Id = domain.Id;
			dto.OrderTypeCode = domain.OrderTypeCode;
			dto.OrderTypeName = domain.OrderTypeName;
			dto.OrderRoleType = domain.OrderRoleType;
			dto.SalesAttrType = domain.SalesAttrType;
			dto.InvAttrType = domain.InvAttrType;
			dto.ARAttrType = domain.ARAttrType;
			dto.APAttrType = domain.APAttrType;
			dto.SystemFlag = domain.SystemFlag;
			dto.DemandGroupCode = domain.DemandGroupCode;
			// OppositeOrderTypeID and RelatedOrderTypeID are copied as raw IDs, unlike the other
			// factories, which resolve references to objects; no other order type is loaded here.
			dto.OppositeOrderTypeID = domain.OppositeOrderTypeID;
			dto.InvAllocType = domain.InvAllocType;
			dto.HardAllocFlag = domain.HardAllocFlag;
			dto.AutoDeliverFlag = domain.AutoDeliverFlag;
			dto.AutoReceiveFlag = domain.AutoReceiveFlag;
			dto.FAFlag = domain.FAFlag;
			dto.TPFlag = domain.TPFlag;
			dto.TransferFlag = domain.TransferFlag;
			dto.RelatedOrderTypeID = domain.RelatedOrderTypeID;
			dto.ServiceFlag = domain.ServiceFlag;
			dto.PaymentAttrType = domain.PaymentAttrType;
			dto.Comments = domain.Comments;
			dto.Status = domain.Status;
			OnConvertDomainToDTOCompleted(domain, dto);
		}

		/// <summary>
		/// OrderType List Domain To DTO
		/// </summary>
		/// <param name="lstDomain">domain list model</param>
		/// <returns>DTO list model</returns>
		public static ZENSANIAList<OrderTypeDTO> ConvertDomainToDTO(ZENSANIAList<OrderType> lstDomain)
		{
			// Null items become null DTOs, keeping the list's length and order; a null lstDomain
			// throws.
			var dto=lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
			ZENSANIAList<OrderTypeDTO> ReturnList=new ZENSANIAList<OrderTypeDTO>(dto);
			// TotalRecordCount is the source total, not the count of converted items, so paging
			// keeps the full count.
			ReturnList.TotalRecordCount = lstDomain.TotalRecordCount;
			return ReturnList;
		}

		/// <summary>
		/// OrderType DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <returns>domain model</returns>
		public static OrderType ConvertDTOToDomain(OrderTypeDTO dto)
		{
		    if(null == dto)
		    {
		        return null;
		    }
			
            // Id 0 means a new order type; any other Id loads the stored one so the copy below
            // updates it.
            OrderType domain = Equals(dto.Id, 0) ? new OrderType() : new OrderTypeManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		/// <summary>
		/// DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <param name="domain">domain model</param>
		public static void ConvertDTOToDomain(OrderTypeDTO dto, OrderType domain)
		{
			if(null == dto)
			{
				domain = null;
				return;
			}
			
			if(null == domain)
			{
				domain = Equals(dto.Id, 0) ? new OrderType() : new OrderTypeManager().LoadById(dto.Id);
			}
			// Id is left as set by the new-or-load step; the DTO's Id is not written back.
			domain.OrderTypeCode = dto.OrderTypeCode;
			domain.OrderTypeName = dto.OrderTypeName;
			domain.OrderRoleType = dto.OrderRoleType;
			domain.SalesAttrType = dto.SalesAttrType;
			domain.InvAttrType = dto.InvAttrType;
			domain.ARAttrType = dto.ARAttrType;
			domain.APAttrType = dto.APAttrType;
			domain.SystemFlag = dto.SystemFlag;
			domain.DemandGroupCode = dto.DemandGroupCode;
			// These IDs are taken as they come, with no lookup, so no check is made here that the
			// referenced order types exist.
			domain.OppositeOrderTypeID = dto.OppositeOrderTypeID;
			domain.InvAllocType = dto.InvAllocType;
			domain.HardAllocFlag = dto.HardAllocFlag;
			domain.AutoDeliverFlag = dto.AutoDeliverFlag;
			domain.AutoReceiveFlag = dto.AutoReceiveFlag;
			domain.FAFlag = dto.FAFlag;
			domain.TPFlag = dto.TPFlag;
			domain.TransferFlag = dto.TransferFlag;
			domain.RelatedOrderTypeID = dto.RelatedOrderTypeID;
			domain.ServiceFlag = dto.ServiceFlag;
			domain.PaymentAttrType = dto.PaymentAttrType;
			domain.Comments = dto.Comments;
			// Fields map in the same set as in ConvertDomainToDTO except Id, so a field added to
			// one direction must be added to the other.
			domain.Status = dto.Status;
			OnConvertDTOToDomainCompleted(dto, domain);
		}


	}
}
