/*
 * Copies category data between the Category business object and CategoryDTO. The single-object
 * converters return null for null input, create the target, and delegate to two-argument overloads
 * that assign the fields. The ZENSANIAList overload runs the per-item conversion and carries over
 * TotalRecordCount. The reverse direction starts from a new Category when Id is 0, and from
 * CategoryManager.LoadById otherwise, so the DTO's values are written onto the stored record.
 * Grade, IsBottom and the nullable ParentCategoryID are copied both ways unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class CategoryFactory
    {
        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category domain)
        {
            // A null domain yields null rather than an empty DTO.
            if (domain == null)
            {
                return null;
            }

            TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category domain, TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO();
            }


            // Scalar fields are copied directly. Of the date fields, only UpdatedDate is part of
            // this mapping, and no user fields are mapped.
            dto.Id = domain.Id;
            dto.BGID = domain.BGID;
            dto.CategoryCode = domain.CategoryCode;
            dto.CategoryName = domain.CategoryName;
            dto.CategoryDesc = domain.CategoryDesc;
            dto.Grade = domain.Grade;
            dto.IsBottom = domain.IsBottom;
            dto.Status = domain.Status;
            dto.UpdatedDate = domain.UpdatedDate;
            // A null parent Id stays null, and any value, for example 12, is copied as is.
            dto.ParentCategoryID = domain.ParentCategoryID ?? (int?)null;

        }

        /// <summary>
        /// Convert ZENSANIA to DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO> ConvertDomainToDTO(ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category> lstDomain)
        {
            // Each item passes through the single-object overload, so null entries stay null.
            // TotalRecordCount comes from the source list, not from the number of converted items.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 creates a new Category; any other Id loads the stored category, so fields not
            // set below keep their persisted values.
            TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CategoryManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert DTO to ZENSANIA
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.BA.CategoryDTO dto, TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects.Category() : new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.CategoryManager().LoadById(dto.Id);
            }
            // Unlike the catalog-group mapping, BGID is overwritten for existing categories as
            // well as new ones.
            domain.BGID = dto.BGID;
            domain.CategoryCode = dto.CategoryCode;
            domain.CategoryName = dto.CategoryName;
            domain.CategoryDesc = dto.CategoryDesc;
            // Id and UpdatedDate are not written back, so they keep the loaded or default values.
            domain.Grade = dto.Grade;
            domain.IsBottom = dto.IsBottom;
            domain.Status = dto.Status;
            // Both branches yield the DTO's value: null stays null, otherwise the parent Id is
            // copied.
            domain.ParentCategoryID = dto.ParentCategoryID == null ? (int?)null : dto.ParentCategoryID;
        }
    }
}
