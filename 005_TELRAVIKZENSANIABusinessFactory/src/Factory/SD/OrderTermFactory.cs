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
	///  OrderTerm Type Factory
	/// </summary>
	public class OrderTermFactory
	{

		#region Convert event handlers

		/// <summary>
		/// convert domain to DTO, invoked at the end of ConvertDomainToDTO
		/// </summary>
		private static void OnConvertDomainToDTOCompleted(OrderTerm domain, OrderTermDTO dto)
		{
			//invoked when execute ConvertDomainToDTO method

		}

		/// <summary>
		/// convert DTO to domain, invoked at the end of ConvertDTOToDomain
		/// </summary>
		private static void OnConvertDTOToDomainCompleted(OrderTermDTO dto, OrderTerm domain)
		{
			//invoked when execute ConvertDTOToDomain method

		}
		#endregion

		/// <summary>
		/// OrderTerm Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <returns>DTO model</returns>
		public static OrderTermDTO ConvertDomainToDTO(OrderTerm domain)
		{
			if(null == domain)
			{
				return null;
			}
			OrderTermDTO dto = new OrderTermDTO();
			ConvertDomainToDTO(domain, dto);
			return dto;
		}

		/// <summary>
		///  OrderTerm Domain To DTO
		/// </summary>
		/// <param name="domain">domain model</param>
		/// <param name="dto">DTO model</param>
		public static void ConvertDomainToDTO(OrderTerm domain, OrderTermDTO dto)
		{
			if(null == domain)
			{
				dto = null;
				return;
			}
			
			if(null == dto)
			{
				dto = new OrderTermDTO();
			}
			// Order is required; a null Order throws NullReferenceException below.
			dto.Id = domain.Id;
			dto.OriginalTermID = domain.OriginalTermID;
			dto.TermName = domain.TermName;
			dto.TermContent = domain.TermContent;
			dto.OrderID = domain.Order.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
		}

		/// <summary>
		/// OrderTerm List Domain To DTO
		/// </summary>
		/// <param name="lstDomain">domain list model</param>
		/// <returns>DTO list model</returns>
		public static ZENSANIAList<OrderTermDTO> ConvertDomainToDTO(ZENSANIAList<OrderTerm> lstDomain)
		{
			// Null items map to null DTOs, so the list keeps its length and order; a null
			// lstDomain throws.
			var dto=lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
			ZENSANIAList<OrderTermDTO> ReturnList=new ZENSANIAList<OrderTermDTO>(dto);
			// The total comes from the source list, not from Items.Count, so paging totals survive
			// the conversion.
			ReturnList.TotalRecordCount = lstDomain.TotalRecordCount;
			return ReturnList;
		}

		/// <summary>
		/// OrderTerm DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <returns>domain model</returns>
		public static OrderTerm ConvertDTOToDomain(OrderTermDTO dto)
		{
		    if(null == dto)
		    {
		        return null;
		    }
			
            // Id 0 means a new term; any other Id loads the stored term, whose fields are then
            // overwritten.
            OrderTerm domain = Equals(dto.Id, 0) ? new OrderTerm() : new OrderTermManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		/// <summary>
		/// DTO To Domain
		/// </summary>
		/// <param name="dto">DTO model</param>
		/// <param name="domain">domain model</param>
		public static void ConvertDTOToDomain(OrderTermDTO dto, OrderTerm domain)
		{
			if(null == dto)
			{
				domain = null;
				return;
			}
			
			if(null == domain)
			{
				domain = Equals(dto.Id, 0) ? new OrderTerm() : new OrderTermManager().LoadById(dto.Id);
			}
			// Id is not copied; the entity's identity is fixed by the new-or-load step.
			domain.OriginalTermID = dto.OriginalTermID;
			domain.TermName = dto.TermName;
			domain.TermContent = dto.TermContent;
			var manager = new OrderManager();
			// Order is reloaded by OrderID on every call, even if the domain already holds the
			// same order.
			domain.Order =manager.LoadById(dto.OrderID);
			OnConvertDTOToDomainCompleted(dto, domain);
		}


	}
}
