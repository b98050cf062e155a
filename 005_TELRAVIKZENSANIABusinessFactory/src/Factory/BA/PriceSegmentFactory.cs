/*
 * Copies price segment fields between the domain object and its DTO, for single objects and lists.
 * The object-returning overloads create the target and hand field copying to the two-argument
 * overloads. On the way back, an Id of zero means a new segment and any other Id loads the stored
 * one through the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class PriceSegmentFactory
    {
        public static PriceSegmentDTO ConvertDomainToDTO(PriceSegment domain)
        {
            if (domain != null)
            {
                PriceSegmentDTO dto = new PriceSegmentDTO();
                // Fills the freshly created DTO through the two-argument overload below.
                ConvertDomainToDTO(domain, dto);
                return dto;
            }
            return null;
        }

        /// <summary>
        /// Copies every field, Id included, onto the DTO the caller passes in.
        /// </summary>
        public static void ConvertDomainToDTO(PriceSegment domain, PriceSegmentDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new PriceSegmentDTO();
            }
            dto.Id = domain.Id;
            dto.EntityID = domain.EntityID;
            dto.BGID = domain.BGID;
            dto.PriceSegmentName = domain.PriceSegmentName;
            dto.PriceSegmentDesc = domain.PriceSegmentDesc;
            dto.LowerPrice=domain.LowerPrice;
            dto.HigherPrice=domain.HigherPrice;
        }

        //将领域对象的List转换为值传输对象的List,供UI层使用
        public static ZENSANIAList<PriceSegmentDTO> ConvertDomainToDTO(ZENSANIAList<PriceSegment> lstDomain)
        {
            // Each item is converted in order, and the source TotalRecordCount is carried over
            // unchanged rather than recounted from the converted items.
            List<PriceSegmentDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<PriceSegmentDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static PriceSegment ConvertDTOToDomain(PriceSegmentDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // Zero creates a new segment; any other Id, including a negative one, is looked up by
            // id.
            PriceSegment domain = dto.Id.Equals(0) ? new PriceSegment() : new PriceSegmentManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(PriceSegmentDTO dto, PriceSegment domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new PriceSegment() : new PriceSegmentManager().LoadById(dto.Id);
            }
            // EntityID and BGID are written only when creating, so an update keeps the segment's
            // stored EntityID and BGID whatever the DTO holds.
            if (dto.Id == 0)
            {
                domain.EntityID = dto.EntityID;
                domain.BGID = dto.BGID;
            }
            domain.PriceSegmentName = dto.PriceSegmentName;
            domain.PriceSegmentDesc = dto.PriceSegmentDesc;
            domain.LowerPrice = dto.LowerPrice;
            domain.HigherPrice = dto.HigherPrice;

        }
    }
}
