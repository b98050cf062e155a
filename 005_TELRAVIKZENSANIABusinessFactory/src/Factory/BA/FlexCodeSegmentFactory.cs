/*
 * Maps flex code segment records between the data-access business object and its transfer object,
 * in both directions and for whole lists. Domain-to-DTO copies the segment fields and audit dates,
 * and flattens the created user, the updated user and the parent flex code to their Ids.
 * DTO-to-domain starts from a blank object when the DTO Id is 0 and from the stored record
 * otherwise, then reloads the parent flex code by Id. The one-argument overloads allocate the
 * target and hand off to the two-argument overloads, which copy the fields and then call an empty
 * completion hook.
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

    public class FlexCodeSegmentFactory
    {
        /// <summary>
        /// Called by both two-argument converters after every field is copied; its body is empty,
        /// so it changes nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(FlexCodeSegment domain, FlexCodeSegmentDTO dto) { }

        private static void OnConvertDTOToDomainCompleted(FlexCodeSegmentDTO dto, FlexCodeSegment domain) { }

        public static FlexCodeSegmentDTO ConvertDomainToDTO(FlexCodeSegment domain)
        {
            if (domain == null)
            {
                return null;
            }

            FlexCodeSegmentDTO dto = new FlexCodeSegmentDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        //ConvertDomainToDTO for reference Property

        public static void ConvertDomainToDTO(FlexCodeSegment domain, FlexCodeSegmentDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new FlexCodeSegmentDTO();
            }

            dto.Id = domain.Id;
            dto.SegmentNo = domain.SegmentNo;
            dto.Segmentname = domain.Segmentname;
            dto.SegmentWidth = domain.SegmentWidth;
            dto.ValueSource = domain.ValueSource;
            dto.SegmentValue = domain.SegmentValue;
            dto.FuncName = domain.FuncName;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.CreatedDate = domain.CreatedDate;
            // CreatedUser, UpdatedUser and FlexCode are read without a null check, so each must be
            // set or a NullReferenceException is thrown.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.FlexCodeID = domain.FlexCode.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<FlexCodeSegmentDTO> ConvertDomainToDTO(ZENSANIAList<FlexCodeSegment> lstDomain)
        {
            // TotalRecordCount is carried over, so a page of 10 segments out of 250 still reports
            // 250.
            return new ZENSANIAList<FlexCodeSegmentDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList()) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static FlexCodeSegment ConvertDTOToDomain(FlexCodeSegmentDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 marks an unsaved record and gets a blank object; any other Id loads the stored
            // record, so fields the DTO lacks keep their saved values.
            FlexCodeSegment domain = dto.Id.Equals(0) ? new FlexCodeSegment() : new FlexCodeSegmentManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        //ConvertDTOToDomain for reference Property

        public static void ConvertDTOToDomain(FlexCodeSegmentDTO dto, FlexCodeSegment domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new FlexCodeSegment() : new FlexCodeSegmentManager().LoadById(dto.Id);
            }

            // Only editable fields are written back; the Id, the audit dates and the user
            // references stay as the domain object holds them.
            domain.SegmentNo = dto.SegmentNo;
            domain.Segmentname = dto.Segmentname;
            domain.SegmentWidth = dto.SegmentWidth;
            domain.ValueSource = dto.ValueSource;
            domain.SegmentValue = dto.SegmentValue;
            domain.FuncName = dto.FuncName;

            FlexCodeManager flexCodeManager = new FlexCodeManager();
            // The DTO carries only FlexCodeID, so the parent object is fetched through its
            // manager.
            domain.FlexCode = flexCodeManager.LoadById(dto.FlexCodeID);


            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
