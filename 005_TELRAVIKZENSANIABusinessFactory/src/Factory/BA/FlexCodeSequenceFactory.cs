/*
 * Maps flex code sequence settings between the business object and its transfer object, singly or
 * as a paged list. The settings are start value, maximum, increment, cycle flag, scope type and
 * include-segment flag. Going to the DTO, the audit dates are copied and the two users and the
 * owning segment are reduced to Ids. Going back, a DTO with Id 0 fills a new object, while any
 * other Id fills the record loaded by that Id, and the owning segment is reloaded from SegmentID.
 * Each two-argument converter finishes by calling an empty hook.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    using TELRAVIK.Framework.Common;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using System;
    using System.Linq;

    public class FlexCodeSequenceFactory
    {
        /// <summary>
        /// Empty hook run at the end of domain-to-DTO copying; it has no effect.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(FlexCodeSequence domain, FlexCodeSequenceDTO dto) { }

        private static void OnConvertDTOToDomainCompleted(FlexCodeSequenceDTO dto, FlexCodeSequence domain) { }

        public static FlexCodeSequenceDTO ConvertDomainToDTO(FlexCodeSequence domain)
        {
            if (domain == null)
            {
                return null;
            }

            FlexCodeSequenceDTO dto = new FlexCodeSequenceDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        //ConvertDomainToDTO for reference Property

        public static void ConvertDomainToDTO(FlexCodeSequence domain, FlexCodeSequenceDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new FlexCodeSequenceDTO();
            }

            dto.Id = domain.Id;
            dto.StartValue = domain.StartValue;
            dto.MaxValue = domain.MaxValue;
            dto.Increments = domain.Increments;
            dto.IsCycle = domain.IsCycle;
            dto.ScopeType = domain.ScopeType;
            dto.IncludeSegment = domain.IncludeSegment;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.CreatedDate = domain.CreatedDate;
            // CreatedUser, UpdatedUser and FlexCodeSegment must be non-null here; their Ids are
            // read directly.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.SegmentID = domain.FlexCodeSegment.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<FlexCodeSequenceDTO> ConvertDomainToDTO(ZENSANIAList<FlexCodeSequence> lstDomain)
        {
            // Each item passes through the single-object overload, so a null entry becomes a null
            // DTO; the paging total is copied unchanged.
            return new ZENSANIAList<FlexCodeSequenceDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList()) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static FlexCodeSequence ConvertDTOToDomain(FlexCodeSequenceDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // A zero Id builds a fresh sequence; a non-zero Id loads the persisted one first, so
            // unmapped state such as the audit fields survives the overwrite.
            FlexCodeSequence domain = dto.Id.Equals(0) ? new FlexCodeSequence() : new FlexCodeSequenceManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        //ConvertDTOToDomain for reference Property

        public static void ConvertDTOToDomain(FlexCodeSequenceDTO dto, FlexCodeSequence domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new FlexCodeSequence() : new FlexCodeSequenceManager().LoadById(dto.Id);
            }

            // The Id and audit fields are not assigned from the DTO, so a client cannot change
            // them through this path.
            domain.StartValue = dto.StartValue;
            domain.MaxValue = dto.MaxValue;
            domain.Increments = dto.Increments;
            domain.IsCycle = dto.IsCycle;
            domain.ScopeType = dto.ScopeType;
            domain.IncludeSegment = dto.IncludeSegment;

            FlexCodeSegmentManager flexCodeSegmentManager = new FlexCodeSegmentManager();
            // The owning segment is resolved from SegmentID on every call, replacing whatever
            // segment the loaded record held.
            domain.FlexCodeSegment = flexCodeSegmentManager.LoadById(dto.SegmentID);


            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
