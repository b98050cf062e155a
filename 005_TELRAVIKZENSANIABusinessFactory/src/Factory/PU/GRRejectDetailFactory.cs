/*
 * Maps GRRejectDetail business objects to GRRejectDetailDTO transfer objects and back. Outbound,
 * it copies the rejected quantity, complaint reason and comments, and reduces the audit users and
 * the parent GR and GRDetail to Ids. Inbound, it starts from a new object for Id 0, or from
 * GRRejectDetailManager otherwise. It then writes those three fields and reloads both parents by
 * Id. The list overload maps item by item and keeps TotalRecordCount.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    /// <summary>
    /// GRRejectDetail Factory Class
    /// </summary>
    public class GRRejectDetailFactory
    {
        /// <summary>
        /// Action triggered on completion of first part of conversion
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <param name="dto">DTO Object</param>
        private static void OnConvertDomainToDTOCompleted(GRRejectDetail domain, GRRejectDetailDTO dto)
        {
        }

        /// <summary>
        /// Action triggered on completion of first part of conversion
        /// </summary>
        /// <param name="dto">DTO Object</param>
        /// <param name="domain">Domain Object</param>
        private static void OnConvertDTOToDomainCompleted(GRRejectDetailDTO dto, GRRejectDetail domain)
        {
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <returns>GRRejectDetailDTO Object</returns>
        public static GRRejectDetailDTO ConvertDomainToDTO(GRRejectDetail domain)
        {
            // A null domain returns null instead of an empty DTO.
            if (domain == null)
            {
                return null;
            }
            
            // The DTO is created here so that the two-argument overload always receives a real
            // instance to fill.
            var dto = new GRRejectDetailDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <param name="dto">DTO Object</param>
        public static void ConvertDomainToDTO(GRRejectDetail domain, GRRejectDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new GRRejectDetailDTO();
            }

            // QtyRejected, ComplaintReasonCode and Comments are copied unchecked; a rejected
            // quantity of 0 or one above the received quantity passes through as is.
            dto.Id = domain.Id;
            dto.QtyRejected = domain.QtyRejected;
            dto.ComplaintReasonCode = domain.ComplaintReasonCode;
            dto.Comments = domain.Comments;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // The user, GR and GRDetail references are read directly, so all four must be loaded,
            // or the conversion throws before the hook runs.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.GRID = domain.GR.Id;
            dto.GRDetailID = domain.GRDetail.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="lstDomain">Domain Object List</param>
        /// <returns>DTO Object List</returns>
        public static ZENSANIAList<GRRejectDetailDTO> ConvertDomainToDTO(ZENSANIAList<GRRejectDetail> lstDomain)
        {
            // The single-object overload is applied to each item in order, so the output has the
            // same count as the input.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // TotalRecordCount comes from the source list, not from the number of converted items.
            return new ZENSANIAList<GRRejectDetailDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Converts to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static GRRejectDetail ConvertDTOToDomain(GRRejectDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // A DTO Id of 0 produces a new, unsaved object. Any other Id, for example 15, loads
            // the stored row through LoadById(15) so its key and audit fields are kept.
            var domain = dto.Id == 0 ? new GRRejectDetail() : new GRRejectDetailManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// ConvertDTOToDomain
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(GRRejectDetailDTO dto, GRRejectDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id == 0 ? new GRRejectDetail() : new GRRejectDetailManager().LoadById(dto.Id);
            }

            // Only these three fields and the two parents are overwritten; Id, dates and users
            // stay as loaded or as defaulted on a new object.
            domain.QtyRejected = dto.QtyRejected;
            domain.ComplaintReasonCode = dto.ComplaintReasonCode;
            domain.Comments = dto.Comments;
            // GRID and GRDetailID are resolved by fresh manager lookups each time, so the domain
            // object always points at the stored parent rows.
            domain.GR = new GRManager().LoadById(dto.GRID);
            domain.GRDetail = new GRDetailManager().LoadById(dto.GRDetailID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
