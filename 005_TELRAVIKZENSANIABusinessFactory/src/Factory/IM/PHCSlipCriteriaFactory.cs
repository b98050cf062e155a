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
	/// Static converter between PHCSlipCriteria and its DTO. The single-argument overloads build
	/// the target and delegate to the two-argument overloads. Unlike the other converters here, it
	/// calls no completion hooks.
	/// </summary>
	public class PHCSlipCriteriaFactory
	{
		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">PHCSlipCriteria domain</param>
		/// <returns>converted DTO</returns>
		public static PHCSlipCriteriaDTO ConvertDomainToDTO(PHCSlipCriteria domain)
		{
			// A null criteria entity returns null.
			if (domain == null)
			{
				return null;
			}
            var dto = new PHCSlipCriteriaDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="domain">PHCSlipCriteria domain</param>
		/// <param name="dto">converted DTO</param>
		public static void ConvertDomainToDTO(PHCSlipCriteria domain, PHCSlipCriteriaDTO dto)
		{
			// dto is passed by value, so the null set here and any DTO created below stay local.
			// The caller must supply the DTO to be filled.
			if (domain == null)
			{
				dto = null;
				return;
			}
			if (dto == null)
            {
                dto = new PHCSlipCriteriaDTO();
            }
            dto.Id = domain.Id;
			dto.ABCCode = domain.ABCCode;
			dto.InvQtyFlag = domain.InvQtyFlag;
			dto.MinQty = domain.MinQty;
			dto.InvActiveFlag = domain.InvActiveFlag;
			dto.MinDays = domain.MinDays;
			// Category is optional: when it is absent, CategoryID is null, and otherwise it is the
			// Category's Id.
			dto.CategoryID = (domain.Category != null) ? (int?)domain.Category.Id : null;
			// StorageArea and PHCSlip are dereferenced unchecked and must be set, or a
			// NullReferenceException is thrown.
			dto.StorageAreaID = domain.StorageArea.Id;
			dto.PHCSlipID = domain.PHCSlip.Id;
		}

		/// <summary>
		/// Convert Domain to DTO
		/// </summary>		
		/// <param name="lstDomain">ZENSANIAList<PHCSlipCriteria> lstDomain</param>
		/// <returns>converted EASLIst<DTO></returns>
		public static ZENSANIAList<PHCSlipCriteriaDTO> ConvertDomainToDTO(ZENSANIAList<PHCSlipCriteria> lstDomain)
		{
			// Throws if lstDomain is null. Null items become null DTOs in the same order.
			List<PHCSlipCriteriaDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

			// TotalRecordCount is carried over from the source list, not recounted.
			return new ZENSANIAList<PHCSlipCriteriaDTO>(lstDTO)
					{
						TotalRecordCount = lstDomain.TotalRecordCount
					};
		}

		/// <summary>
		/// Convert DTO to Domain
		/// </summary>		
		/// <param name="dto">DTO PHCSlipCriteriaDTO</param>
		/// <returns>converted Domain</returns>
		public static PHCSlipCriteria ConvertDTOToDomain(PHCSlipCriteriaDTO dto)
		{
			if (dto == null)
			{
				return null;
			}
			// A non-zero Id loads the saved criteria, so fields this mapping does not touch keep
			// their values. Id 0 starts a new instance.
			var domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipCriteriaManager().LoadById(dto.Id) : new PHCSlipCriteria());
            ConvertDTOToDomain(dto, domain);
            return domain;
		}

		public static void ConvertDTOToDomain(PHCSlipCriteriaDTO dto, PHCSlipCriteria domain)
		{
			if (dto == null)
			{
				// This null, and any entity loaded below for a null domain, changes only the local
				// parameter.
				domain = null;
				return;
			}
            if (domain == null)
			{
                domain = (dto.Id != default(int) ? new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipCriteriaManager().LoadById(dto.Id) : new PHCSlipCriteria());
			}
			// Id is never copied from the DTO. It stays as loaded, or at the default for a new
			// entity.
			domain.ABCCode = dto.ABCCode;
			domain.InvQtyFlag = dto.InvQtyFlag;
			domain.MinQty = dto.MinQty;
			domain.InvActiveFlag = dto.InvActiveFlag;
			domain.MinDays = dto.MinDays;
			// A null CategoryID clears Category with no lookup. Otherwise it is cast to int and
			// loaded.
			domain.Category = dto.CategoryID == null ? null : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CategoryManager().LoadById((int)dto.CategoryID);
			// Each required reference is fetched by a new manager instance's LoadById, using the
			// id from the DTO.
			domain.StorageArea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager().LoadById(dto.StorageAreaID);
			domain.PHCSlip = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.PHCSlipManager().LoadById(dto.PHCSlipID);
		} 
	}
}
