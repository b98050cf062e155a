/*
 * Converts purchase request detail lines between the data-access PRDetail and PRDetailDTO.
 * Outbound, scalar fields are copied and each related object (users, seller, item, standard item,
 * PR) is reduced to its Id. OnConvertDomainToDTOCompleted then adds display fields such as item
 * name, item code, attributes and seller name. Inbound, a nonzero Id loads the existing line
 * through PRDetailManager, the scalar fields are overwritten, and each related object is reloaded
 * by Id through its manager. OnConvertDTOToDomainCompleted runs last but has an empty body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
public class PRDetailFactory
{
private static void OnConvertDomainToDTOCompleted(PRDetail domain, PRDetailDTO dto)
{
	// Called after the main copy; StdItem and Item are dereferenced directly, so both must be
	// present on the domain line.
	dto.ItemName = domain.StdItem.ItemName;
    dto.ItemCode = domain.Item.ItemCode;   
    // Any failure while reading the attribute chain, such as a missing BAItemAttr, is caught. Both
    // attributes then fall back to empty strings, even if Attr1 was already assigned before Attr2
    // failed.
    try
    {
        dto.Attr1 = domain.Item.BAItemAttr.Attr1;
        dto.Attr2 = domain.Item.BAItemAttr.Attr2;
    }
    catch (Exception)
    {
        dto.Attr1 = "";
        dto.Attr2 = "";        
    }
    if (domain.SellerEntity==null)
    {dto.SellerName = "";}
    else
    {dto.SellerName = domain.SellerEntity.EntityName;}
    // PlanQty and OrderQty are reset to zero on every conversion, whatever the domain holds.
    dto.PlanQty = 0.0m;
    dto.OrderQty = 0.0m;

}

private static void OnConvertDTOToDomainCompleted(PRDetailDTO dto, PRDetail domain)
{
	
}

public static PRDetailDTO ConvertDomainToDTO(PRDetail domain)
{
	if (domain == null) 
	{
		return null;
	}
	PRDetailDTO dto = new PRDetailDTO();
	ConvertDomainToDTO(domain, dto);
	return dto;
}

public static void ConvertDomainToDTO(PRDetail domain, PRDetailDTO dto)
{
	if (domain == null) 
	{
		dto = null;
		return;
	}
	if (dto == null) 
	{
		dto = new PRDetailDTO();
	}
	
	dto.Id = domain.Id;
	dto.LineNum = domain.LineNum;
	dto.CurrencyCode = domain.CurrencyCode;
	dto.ExchangeRate = domain.ExchangeRate;
	dto.Price = domain.Price;
	dto.LocalPrice = domain.LocalPrice;
	dto.UMCode = domain.UMCode;
	dto.RequestQty = domain.RequestQty;
	dto.BaseRequestQty = domain.BaseRequestQty;
	dto.RequestDate = domain.RequestDate;
	dto.IsUrgent = domain.IsUrgent;
	dto.Comments = domain.Comments;
	dto.LineStatus = domain.LineStatus;
	dto.CreatedDate = domain.CreatedDate;
	dto.UpdatedDate = domain.UpdatedDate;
	dto.CreatedUserID = domain.CreatedUser.Id;
	dto.UpdatedUserID = domain.UpdatedUser.Id;
	// The seller is optional: a missing SellerEntity gives a null SellerID, which
	// ConvertDTOToDomain turns back into a null SellerEntity.
	dto.SellerID =(domain.SellerEntity == null)  ? (int?)null : domain.SellerEntity.Id;
	dto.ItemID =domain.Item.Id;
	dto.StdItemID =domain.StdItem.Id;
	dto.PRID =domain.PR.Id;
	OnConvertDomainToDTOCompleted(domain, dto);
}

public static Framework.Common.Collections.ZENSANIAList<PRDetailDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<PRDetail> lstDomain)
{
	List<PRDetailDTO> list = lstDomain.Items.Select(p => 
	{ return ConvertDomainToDTO(p); }).ToList();
	return new Framework.Common.Collections.ZENSANIAList<PRDetailDTO>(list) {TotalRecordCount = lstDomain.TotalRecordCount };
}

public static PRDetail ConvertDTOToDomain(PRDetailDTO dto)
{
	if (dto == null)
	{
		return null;
	}
	PRDetail domain = Equals(dto.Id, 0)? new PRDetail() :  new DataAccess.PU.ManagerObjects.PRDetailManager().LoadById(dto.Id);
	ConvertDTOToDomain(dto, domain);
	return domain;
}

public static void ConvertDTOToDomain(PRDetailDTO dto, PRDetail domain)
{
	if (dto == null) 
	{
		domain = null;
		return;
	}
	if (domain == null) 
	{
		domain = Equals(dto.Id, 0)? new PRDetail() :  new DataAccess.PU.ManagerObjects.PRDetailManager().LoadById(dto.Id);
	}
	// Id, the created and updated dates and the user references are not written back; they stay as
	// they were when the line was created or loaded.
	domain.LineNum = dto.LineNum;
	domain.CurrencyCode = dto.CurrencyCode;
	domain.ExchangeRate = dto.ExchangeRate;
	domain.Price = dto.Price;
	domain.LocalPrice = dto.LocalPrice;
	domain.UMCode = dto.UMCode;
	domain.RequestQty = dto.RequestQty;
	domain.BaseRequestQty = dto.BaseRequestQty;
	domain.RequestDate = dto.RequestDate;
	domain.IsUrgent = dto.IsUrgent;
	domain.Comments = dto.Comments;
	domain.LineStatus = dto.LineStatus;
	// Each related object is loaded from its manager by Id on every call. The seller lookup is
	// skipped when SellerID has no value, which leaves the line with no seller.
	domain.SellerEntity = dto.SellerID.HasValue? new DataAccess.BA.ManagerObjects.EntityManager().LoadById(dto.SellerID.Value) : null;
	domain.Item = new DataAccess.BA.ManagerObjects.ItemManager().LoadById(dto.ItemID);
	domain.StdItem = new DataAccess.BA.ManagerObjects.StdItemManager().LoadById(dto.StdItemID);
	domain.PR = new DataAccess.PU.ManagerObjects.PRManager().LoadById(dto.PRID);
	OnConvertDTOToDomainCompleted(dto, domain);
}
}
}
