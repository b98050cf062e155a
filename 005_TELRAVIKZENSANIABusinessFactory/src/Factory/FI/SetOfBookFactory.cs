/*
 * Converts sets of books between the data-access object and its transfer object. The DTO side is a
 * flat copy of the domain's scalar fields: period layout, begin and end month and day, account
 * grade settings, flags and status. No related objects are resolved in either direction. Going
 * back to the domain, the object is reloaded through SetOfBookManager when the DTO has an Id, or
 * created new when the Id is 0. Every field is then overwritten from the DTO, and the completion
 * hook runs last.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.FI
{
    using System;
    using System.Linq;
    using TELRAVIK.ZENSANIA.DataTransferObjects.FI;
    using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;

    public class SetOfBookFactory
    {
        private static void OnConvertDomainToDTOCompleted(SetOfBook domain, SetOfBookDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(SetOfBookDTO dto, SetOfBook domain)
        {
        }

        /// <summary>
        /// Wraps the two-argument overload with a new DTO; null in gives null out, so callers can
        /// pass optional references straight through.
        /// </summary>
        public static SetOfBookDTO ConvertDomainToDTO(SetOfBook domain)
        {
            if (domain == null)
                return null;

            SetOfBookDTO dto = new SetOfBookDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }     

        public static void ConvertDomainToDTO(SetOfBook domain, SetOfBookDTO dto)
        {
            if(domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null) dto = new SetOfBookDTO();

            // Every field is copied one to one with the same name, including the six Grade slots
            // and GradeCount; a field added to both classes must be added here and in
            // ConvertDTOToDomain, or it will not round-trip.
            dto.Id = domain.Id;
            dto.BGID = domain.BGID;
            dto.COAID = domain.COAID;
            dto.BookSetType = domain.BookSetType;
            dto.BeginDate = domain.BeginDate;
            dto.BookSetCode = domain.BookSetCode;
            dto.BookSetName = domain.BookSetName;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.AccPeriodType = domain.AccPeriodType;
            dto.AccPeriodNum = domain.AccPeriodNum;
            dto.SpecialAccPeriodNum = domain.SpecialAccPeriodNum;
            dto.BeginMonth = domain.BeginMonth;
            dto.BeginDay = domain.BeginDay;
            dto.EndMonth = domain.EndMonth;
            dto.EndDay = domain.EndDay;
            dto.IndustryTypeCode = domain.IndustryTypeCode;
            dto.ImportAccFlag = domain.ImportAccFlag;
            dto.PublicControlGrade = domain.PublicControlGrade;
            dto.GLIniFlag = domain.GLIniFlag;
            dto.SegmentDateNum = domain.SegmentDateNum;
            dto.CreateTopAccountFlag = domain.CreateTopAccountFlag;
            dto.AccountStructure = domain.AccountStructure;
            dto.GradeCount = domain.GradeCount;
            dto.Grade1 = domain.Grade1;
            dto.Grade2 = domain.Grade2;
            dto.Grade3 = domain.Grade3;
            dto.Grade4 = domain.Grade4;
            dto.Grade5 = domain.Grade5;
            dto.Grade6 = domain.Grade6;
            dto.Status = domain.Status;

            // Runs after all fields are set, so anything placed in the hook sees a fully filled
            // DTO.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts each item of Items with the single-object overload and carries TotalRecordCount
        /// over from the source list instead of counting the converted items.
        /// </summary>
        public static Framework.Common.Collections.ZENSANIAList<SetOfBookDTO> ConvertDomainToDTO(Framework.Common.Collections.ZENSANIAList<SetOfBook> lstDomain)
        {
            var lst = (from p in lstDomain.Items select ConvertDomainToDTO(p)).ToList();
            return new Framework.Common.Collections.ZENSANIAList<SetOfBookDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static SetOfBook ConvertDTOToDomain(SetOfBookDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 marks a new set of books and gets a fresh object; any other Id loads the stored
            // one first, which keeps any state the DTO does not describe.
            SetOfBook domain = dto.Id.Equals(0) ? new SetOfBook() : new SetOfBookManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
      
        public static void ConvertDTOToDomain(SetOfBookDTO dto, SetOfBook domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            // This lookup only matters when a caller passes no domain; the one-argument overload
            // always supplies one.
            if (domain == null) domain = dto.Id.Equals(0) ? new SetOfBook() : new SetOfBookManager().LoadById(dto.Id);

            // Id is not written back, so the identity always comes from the loaded or new object,
            // never from the DTO; every other mapped field is taken from the DTO as given.
            domain.BGID = dto.BGID;
            domain.COAID = dto.COAID;
            domain.BookSetType = dto.BookSetType;
            domain.BeginDate = dto.BeginDate;
            domain.BookSetCode = dto.BookSetCode;
            domain.BookSetName = dto.BookSetName;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.AccPeriodType = dto.AccPeriodType;
            domain.AccPeriodNum = dto.AccPeriodNum;
            domain.SpecialAccPeriodNum = dto.SpecialAccPeriodNum;
            domain.BeginMonth = dto.BeginMonth;
            domain.BeginDay = dto.BeginDay;
            domain.EndMonth = dto.EndMonth;
            domain.EndDay = dto.EndDay;
            domain.IndustryTypeCode = dto.IndustryTypeCode;
            domain.ImportAccFlag = dto.ImportAccFlag;
            domain.PublicControlGrade = dto.PublicControlGrade;
            domain.GLIniFlag = dto.GLIniFlag;
            domain.SegmentDateNum = dto.SegmentDateNum;
            domain.CreateTopAccountFlag = dto.CreateTopAccountFlag;
            domain.AccountStructure = dto.AccountStructure;
            domain.GradeCount = dto.GradeCount;
            domain.Grade1 = dto.Grade1;
            domain.Grade2 = dto.Grade2;
            domain.Grade3 = dto.Grade3;
            domain.Grade4 = dto.Grade4;
            domain.Grade5 = dto.Grade5;
            domain.Grade6 = dto.Grade6;
            domain.Status = dto.Status;

            // Runs last, once the domain holds all DTO values.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
