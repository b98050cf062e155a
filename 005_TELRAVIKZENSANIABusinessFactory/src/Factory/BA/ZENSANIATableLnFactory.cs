/*
 * Maps ZENSANIATableLn objects to ZENSANIATableLnDTO and back. Each object holds a language code
 * and a description linked to one ZENSANIATable. The overloads that return a value create or load
 * the target, then call the two-argument overloads, which copy the fields and end with an empty
 * completion hook. The parent table is stored in the DTO as ZENSANIATableID and reloaded through
 * ZENSANIATableManager on the way back.
 */
using System.Data;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class ZENSANIATableLnFactory
    {
        private static void OnConvertDomainToDTOCompleted(ZENSANIATableLn domain, ZENSANIATableLnDTO dto)
        {
        }

        /// <summary>
        /// Called last in the DTO-to-domain copy, after the parent table is assigned. It has an
        /// empty body.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(ZENSANIATableLnDTO dto, ZENSANIATableLn domain)
        {
        }

        public static ZENSANIATableLnDTO ConvertDomainToDTO(ZENSANIATableLn domain)
        {
            if (domain == null) return null;
            var dto = new ZENSANIATableLnDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(ZENSANIATableLn domain, ZENSANIATableLnDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new ZENSANIATableLnDTO();
            }
            dto.Id = domain.Id;
            dto.LanguageCode = domain.LanguageCode;
            dto.Description = domain.Description;
            // A missing parent table is written as ID 0 rather than throwing. This differs from
            // the column-level Ln factory, which requires its parent to be set.
            dto.ZENSANIATableID = domain.ZENSANIATable == null ? 0 : domain.ZENSANIATable.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }
        public static ZENSANIAList<ZENSANIATableLnDTO> ConvertDomainToDTO(ZENSANIAList<ZENSANIATableLn> lstDomain)
        {
            // The items are mapped one by one, and the source's TotalRecordCount is kept so paging
            // totals survive.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<ZENSANIATableLnDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static ZENSANIATableLn ConvertDTOToDomain(ZENSANIATableLnDTO dto)
        {
            if (dto == null) return null;
            // Id 0 means the object is new. Any other Id loads the existing row through
            // ZENSANIATableLnManager before the fields are overwritten.
            var domain = Equals(dto.Id, 0) ? new ZENSANIATableLn() : new ZENSANIATableLnManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(ZENSANIATableLnDTO dto, ZENSANIATableLn domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new ZENSANIATableLn() : new ZENSANIATableLnManager().LoadById(dto.Id);
            }
            domain.LanguageCode = dto.LanguageCode;
            domain.Description = dto.Description;
            var managerZENSANIATable = new ZENSANIATableManager();
            // The parent table is looked up from ZENSANIATableID on every call. An ID of 0, such
            // as one produced above for a missing parent, is passed to LoadById as it is.
            domain.ZENSANIATable = managerZENSANIATable.LoadById(dto.ZENSANIATableID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
