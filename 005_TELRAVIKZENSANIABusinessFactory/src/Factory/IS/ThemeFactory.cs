/*
 * Maps a theme between its data-access object and its DTO, copying its codes, names and
 * description and reducing the Brand reference to BrandID on the way out. Going back, an Id of 0
 * starts a new theme and any other Id loads the stored one through ThemeManager. The DTO fields
 * then overwrite the theme's fields, and the brand is looked up by its id.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IS;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.IS
{
public class ThemeFactory
{
public static ThemeDTO ConvertDomainToDTO(Theme domain)
{
	if (domain == null) 
	{
		return null;
	}
	ThemeDTO dto = new ThemeDTO();
	ConvertDomainToDTO(domain, dto);
	return dto;
}

public static void ConvertDomainToDTO(Theme domain, ThemeDTO dto)
{
	if (domain == null) 
	{
		dto = null;
		return;
	}
	if (dto == null) 
	{
		dto = new ThemeDTO();
	}
	
	dto.Id = domain.Id;
	dto.BGID = domain.BGID;
	dto.ThemeCode = domain.ThemeCode;
	dto.ThemeName = domain.ThemeName;
	dto.ThemeDesc = domain.ThemeDesc;
	// Brand is read without a null check, so every theme converted here must have a Brand set.
	dto.BrandID =domain.Brand.Id;
}

public static Framework.Common.Collections.ZENSANIAList<ThemeDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<Theme> lstDomain)
{
	List<ThemeDTO> list = lstDomain.Items.Select(p => 
	{ return ConvertDomainToDTO(p); }).ToList();
	return new Framework.Common.Collections.ZENSANIAList<ThemeDTO>(list) {TotalRecordCount = lstDomain.TotalRecordCount };
}

public static Theme ConvertDTOToDomain(ThemeDTO dto)
{
	if (dto == null)
	{
		return null;
	}
	Theme domain = Equals(dto.Id, 0)? new Theme() :  new DataAccess.IS.ManagerObjects.ThemeManager().LoadById(dto.Id);
	ConvertDTOToDomain(dto, domain);
	return domain;
}

public static void ConvertDTOToDomain(ThemeDTO dto, Theme domain)
{
	if (dto == null) 
	{
		domain = null;
		return;
	}
	if (domain == null) 
	{
		domain = Equals(dto.Id, 0)? new Theme() :  new DataAccess.IS.ManagerObjects.ThemeManager().LoadById(dto.Id);
	}
	domain.BGID = dto.BGID;
	domain.ThemeCode = dto.ThemeCode;
	domain.ThemeName = dto.ThemeName;
	domain.ThemeDesc = dto.ThemeDesc;
	// The brand is reloaded by BrandID on every conversion, replacing whatever Brand object the
	// domain held. A changed BrandID in the DTO therefore moves the theme to that brand.
	domain.Brand = new DataAccess.BA.ManagerObjects.BrandManager().LoadById(dto.BrandID);
}
}
}
