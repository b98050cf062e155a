/*
 * Maps stored sequence counter rows between the business object and its transfer object, one at a
 * time or as a paged list. Each row holds a segment string, the next value and a link to its
 * sequence, plus an optional entity link. Converting to the DTO flattens both links to Ids, with a
 * missing entity giving a null EntityID. Converting back reuses the stored row when the Id is
 * non-zero and reloads the entity and the sequence through their managers.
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

    public class FlexCodeSequenceValueFactory
    {
        /// <summary>
        /// No-op hook invoked after domain-to-DTO copying.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(FlexCodeSequenceValue domain, FlexCodeSequenceValueDTO dto) { }

        private static void OnConvertDTOToDomainCompleted(FlexCodeSequenceValueDTO dto, FlexCodeSequenceValue domain) { }

        public static FlexCodeSequenceValueDTO ConvertDomainToDTO(FlexCodeSequenceValue domain)
        {
            if (domain == null)
            {
                return null;
            }

            FlexCodeSequenceValueDTO dto = new FlexCodeSequenceValueDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        //ConvertDomainToDTO for reference Property

        public static void ConvertDomainToDTO(FlexCodeSequenceValue domain, FlexCodeSequenceValueDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new FlexCodeSequenceValueDTO();
            }

            dto.Id = domain.Id;
            dto.SegmentStr = domain.SegmentStr;
            dto.NextVal = domain.NextVal;
            // The entity link is optional: a missing Entity gives a null EntityID instead of an
            // exception.
            dto.EntityID = domain.Entity != null ? (int?)domain.Entity.Id : null;
            // The sequence link is required; a null FlexCodeSequence throws here.
            dto.SequenceID = domain.FlexCodeSequence.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<FlexCodeSequenceValueDTO> ConvertDomainToDTO(ZENSANIAList<FlexCodeSequenceValue> lstDomain)
        {
            // TotalRecordCount is copied, so paging information survives the conversion.
            return new ZENSANIAList<FlexCodeSequenceValueDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList()) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static FlexCodeSequenceValue ConvertDTOToDomain(FlexCodeSequenceValueDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 means a new counter row; otherwise the saved row is loaded and then overwritten
            // field by field.
            FlexCodeSequenceValue domain = dto.Id.Equals(0) ? new FlexCodeSequenceValue() : new FlexCodeSequenceValueManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        //ConvertDTOToDomain for reference Property

        public static void ConvertDTOToDomain(FlexCodeSequenceValueDTO dto, FlexCodeSequenceValue domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new FlexCodeSequenceValue() : new FlexCodeSequenceValueManager().LoadById(dto.Id);
            }

            domain.SegmentStr = dto.SegmentStr;
            // NextVal is taken straight from the DTO, so whatever value the caller sends becomes
            // the next value on this row.
            domain.NextVal = dto.NextVal;

            EntityManager entityManager = new EntityManager();
            // A null EntityID clears the link; a value such as 42 loads entity 42.
            domain.Entity = dto.EntityID.HasValue ? entityManager.LoadById(dto.EntityID.Value) : null;

            FlexCodeSequenceManager flexCodeSequenceManager = new FlexCodeSequenceManager();
            // SequenceID is always resolved, unlike the optional entity.
            domain.FlexCodeSequence = flexCodeSequenceManager.LoadById(dto.SequenceID);


            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
