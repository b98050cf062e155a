/*
 * Maps global currency code entries between the business object and its transfer object, singly or
 * as a paged list. The fields are the currency code, the language code and the currency name, plus
 * the record Version, which the DTO holds as a string via VersionToString and VersionParse.
 * DTO-to-domain reuses the stored entry when the Id is non-zero and a new object when it is 0.
 * Neither direction calls a completion hook.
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

    public class GlobalCurrencyCodeFactory
    {
        public static GlobalCurrencyCodeDTO ConvertDomainToDTO(GlobalCurrencyCode domain)
        {
            if (domain == null)
            {
                return null;
            }

            GlobalCurrencyCodeDTO dto = new GlobalCurrencyCodeDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }
        public static void ConvertDomainToDTO(GlobalCurrencyCode domain, GlobalCurrencyCodeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new GlobalCurrencyCodeDTO();
            }

            dto.Id = domain.Id;
            // The Version is turned into a string by the framework utility so the DTO can carry
            // it; the reverse path parses it back with VersionParse.
            dto.Version = TELRAVIK.Framework.DataAccess.Utility.VersionToString(domain.Version);
            dto.CurrencyCode = domain.CurrencyCode;
            dto.LanguageCode = domain.LanguageCode;
            dto.CurrencyName = domain.CurrencyName;
        }
        public static ZENSANIAList<GlobalCurrencyCodeDTO> ConvertDomainToDTO(ZENSANIAList<GlobalCurrencyCode> lstDomain)
        {
            // Converts each entry through the single-object overload and keeps the source
            // TotalRecordCount.
            return new ZENSANIAList<GlobalCurrencyCodeDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList()) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static GlobalCurrencyCode ConvertDTOToDomain(GlobalCurrencyCodeDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // A zero Id creates a new entry; other Ids load the saved one.
            GlobalCurrencyCode domain = dto.Id.Equals(0) ? new GlobalCurrencyCode() : new GlobalCurrencyCodeManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }
        public static void ConvertDTOToDomain(GlobalCurrencyCodeDTO dto, GlobalCurrencyCode domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new GlobalCurrencyCode() : new GlobalCurrencyCodeManager().LoadById(dto.Id);
            }

            // Version is written back from the DTO along with the text fields, so the caller must
            // send the string it received.
            domain.Version = TELRAVIK.Framework.DataAccess.Utility.VersionParse(dto.Version);
            domain.CurrencyCode = dto.CurrencyCode;
            domain.LanguageCode = dto.LanguageCode;
            domain.CurrencyName = dto.CurrencyName;
        }
    }
}
