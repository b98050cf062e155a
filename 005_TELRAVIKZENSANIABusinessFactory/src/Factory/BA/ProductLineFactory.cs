/*
 * Converts product lines between the domain object and the DTO, for single objects and lists. The
 * object-returning overloads create the target and delegate to the two-argument overloads.
 * Converting back treats Id zero as a new line and loads any other Id through the manager. BGID is
 * written only for new lines, and BrandID is derived from the brand of the theme named by ThemeID
 * rather than taken from the DTO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class ProductLineFactory
    {
        public static ProductLineDTO ConvertDomainToDTO(ProductLine domain)
        {
            if (domain != null)
            {
                ProductLineDTO dto = new ProductLineDTO();
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
            return null;
        }

        public static void ConvertDomainToDTO(ProductLine domain, ProductLineDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ProductLineDTO();
            }
			// Id and BrandID are copied as stored, so the DTO shows the brand last derived from
			// the line's theme.
			dto.Id = domain.Id;
            dto.BGID = domain.BGID;
            dto.ProdLineCode = domain.ProdLineCode;
            dto.ProdLineName = domain.ProdLineName;
            dto.ProdLineDesc = domain.ProdLineDesc;
            dto.UMCode=domain.UMCode;
            dto.Status = domain.Status;
            dto.BrandID=domain.BrandID;
            dto.ThemeID=domain.ThemeID;
        }

        //将领域对象的List转换为值传输对象的List,供UI层使用
        public static ZENSANIAList<ProductLineDTO> ConvertDomainToDTO(ZENSANIAList<ProductLine> lstDomain)
        {
            // Items are converted one by one in the same order; TotalRecordCount is copied from
            // the source list.
            List<ProductLineDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<ProductLineDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }


        public static ProductLine ConvertDTOToDomain(ProductLineDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            ProductLine domain = dto.Id.Equals(0) ? new ProductLine() : new ProductLineManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(ProductLineDTO dto, ProductLine domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new ProductLine() : new ProductLineManager().LoadById(dto.Id);
            }
            // BGID is set only for a new product line; an update leaves the stored BGID in place.
            if (dto.Id == 0)
            {
                domain.BGID = dto.BGID;
            }
            domain.ProdLineCode = dto.ProdLineCode;
            domain.ProdLineName = dto.ProdLineName;
            domain.ProdLineDesc = dto.ProdLineDesc;
            domain.UMCode =dto.UMCode;
            domain.Status = dto.Status;
            domain.ThemeID = dto.ThemeID;
            var themeManager = new ThemeManager();
            // The theme must exist and have a Brand, since BrandID is read from theme.Brand.Id;
            // whatever BrandID the DTO carries is replaced by the theme's brand.
            Theme theme = themeManager.GetById(dto.ThemeID);
            domain.BrandID = theme.Brand.Id;
        }
    }
}
