/*
 * Copies a standard item technics requirement between its data-access object and its DTO, in both
 * directions. The one-argument DTO method creates a new DTO and fills it through the two-argument
 * overload. The list overload maps each item the same way and carries over TotalRecordCount. Going
 * back, an Id of 0 gives a new domain object. Any other Id loads the stored one through
 * StdItemTechnicsReqManager, and the DTO values are then written onto it.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
public class StdItemTechnicsReqFactory
{
public static StdItemTechnicsReqDTO ConvertDomainToDTO(StdItemTechnicsReq domain)
{
	if (domain == null) 
	{
		return null;
	}
	StdItemTechnicsReqDTO dto = new StdItemTechnicsReqDTO();
	ConvertDomainToDTO(domain, dto);
	return dto;
}

public static void ConvertDomainToDTO(StdItemTechnicsReq domain, StdItemTechnicsReqDTO dto)
{
	if (domain == null) 
	{
		dto = null;
		return;
	}
	if (dto == null) 
	{
		dto = new StdItemTechnicsReqDTO();
	}
	
	dto.Id = domain.Id;
	dto.StdItemID = domain.StdItemID;
	dto.SortNo = domain.SortNo;
	dto.Posiotion = domain.Posiotion;
	dto.Edge = domain.Edge;
	dto.TechnicsDesc = domain.TechnicsDesc;
	dto.Comments = domain.Comments;
}

/// <summary>
/// Each element becomes its converted DTO, and a null element becomes a null entry, so the result
/// keeps the input's count and order. TotalRecordCount is copied as is, so it can exceed the number
/// of items on a paged list.
/// </summary>
public static Framework.Common.Collections.ZENSANIAList<StdItemTechnicsReqDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<StdItemTechnicsReq> lstDomain)
{
	List<StdItemTechnicsReqDTO> list = lstDomain.Items.Select(p => 
	{ return ConvertDomainToDTO(p); }).ToList();
	return new Framework.Common.Collections.ZENSANIAList<StdItemTechnicsReqDTO>(list) {TotalRecordCount = lstDomain.TotalRecordCount };
}

public static StdItemTechnicsReq ConvertDTOToDomain(StdItemTechnicsReqDTO dto)
{
	if (dto == null)
	{
		return null;
	}
	StdItemTechnicsReq domain = Equals(dto.Id, 0)? new StdItemTechnicsReq() :  new DataAccess.IS.ManagerObjects.StdItemTechnicsReqManager().LoadById(dto.Id);
	ConvertDTOToDomain(dto, domain);
	return domain;
}

public static void ConvertDTOToDomain(StdItemTechnicsReqDTO dto, StdItemTechnicsReq domain)
{
	if (dto == null) 
	{
		domain = null;
		return;
	}
	if (domain == null) 
	{
		domain = Equals(dto.Id, 0)? new StdItemTechnicsReq() :  new DataAccess.IS.ManagerObjects.StdItemTechnicsReqManager().LoadById(dto.Id);
	}
	// Id is not copied back; the domain object's identity comes only from whether it was created
	// new or loaded by Id.
	domain.StdItemID = dto.StdItemID;
	domain.SortNo = dto.SortNo;
	domain.Posiotion = dto.Posiotion;
	domain.Edge = dto.Edge;
	domain.TechnicsDesc = dto.TechnicsDesc;
	domain.Comments = dto.Comments;
}
}
}
