/*
 * Maps a wave between its data-access object and its DTO, copying its codes, names and description
 * and turning the Brand reference into BrandID on the way out. Going back, an Id of 0 creates a
 * new wave and any other Id loads the stored one through WaveManager. The DTO values then
 * overwrite the wave's fields, and the brand is fetched by id.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
public class WaveFactory
{
public static WaveDTO ConvertDomainToDTO(Wave domain)
{
	if (domain == null) 
	{
		return null;
	}
	WaveDTO dto = new WaveDTO();
	ConvertDomainToDTO(domain, dto);
	return dto;
}

public static void ConvertDomainToDTO(Wave domain, WaveDTO dto)
{
	if (domain == null) 
	{
		dto = null;
		return;
	}
	if (dto == null) 
	{
		dto = new WaveDTO();
	}
	
	dto.Id = domain.Id;
	dto.BGID = domain.BGID;
	dto.WaveCode = domain.WaveCode;
	dto.WaveName = domain.WaveName;
	dto.WaveDesc = domain.WaveDesc;
	// Brand is dereferenced directly, so each wave passed in needs a Brand.
	dto.BrandID =domain.Brand.Id;
}

public static Framework.Common.Collections.ZENSANIAList<WaveDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<Wave> lstDomain)
{
	List<WaveDTO> list = lstDomain.Items.Select(p => 
	{ return ConvertDomainToDTO(p); }).ToList();
	return new Framework.Common.Collections.ZENSANIAList<WaveDTO>(list) {TotalRecordCount = lstDomain.TotalRecordCount };
}

public static Wave ConvertDTOToDomain(WaveDTO dto)
{
	if (dto == null)
	{
		return null;
	}
	Wave domain = Equals(dto.Id, 0)? new Wave() :  new DataAccess.IS.ManagerObjects.WaveManager().LoadById(dto.Id);
	ConvertDTOToDomain(dto, domain);
	return domain;
}

public static void ConvertDTOToDomain(WaveDTO dto, Wave domain)
{
	if (dto == null) 
	{
		domain = null;
		return;
	}
	if (domain == null) 
	{
		domain = Equals(dto.Id, 0)? new Wave() :  new DataAccess.IS.ManagerObjects.WaveManager().LoadById(dto.Id);
	}
	domain.BGID = dto.BGID;
	domain.WaveCode = dto.WaveCode;
	domain.WaveName = dto.WaveName;
	domain.WaveDesc = dto.WaveDesc;
	// The brand is always fetched anew from BrandManager using BrandID, so the domain's Brand
	// follows whatever id the DTO carries.
	domain.Brand = new DataAccess.BA.ManagerObjects.BrandManager().LoadById(dto.BrandID);
}
}
}
