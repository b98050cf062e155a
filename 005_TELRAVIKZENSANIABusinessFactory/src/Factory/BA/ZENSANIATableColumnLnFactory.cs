/*
 * Maps ZENSANIATableColumnLn objects to ZENSANIATableColumnLnDTO and back. Each object holds a
 * language code and a description linked to one ZENSANIATableColumn. The overloads that return a
 * value create or load the target, then call the two-argument overloads, which copy the fields and
 * end with an empty completion hook. The parent column travels as ZENSANIATableColumnID. On the
 * way back it is resolved again through ZENSANIATableColumnManager.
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
    public class ZENSANIATableColumnLnFactory
    {
        private static void OnConvertDomainToDTOCompleted(ZENSANIATableColumnLn domain, ZENSANIATableColumnLnDTO dto)
        {
        }

        /// <summary>
        /// Called as the final step of the DTO-to-domain copy, once all assignments are done. It
        /// has an empty body.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(ZENSANIATableColumnLnDTO dto, ZENSANIATableColumnLn domain)
        {
        }

        public static ZENSANIATableColumnLnDTO ConvertDomainToDTO(ZENSANIATableColumnLn domain)
        {
            if (domain == null) return null;
            var dto = new ZENSANIATableColumnLnDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(ZENSANIATableColumnLn domain, ZENSANIATableColumnLnDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new ZENSANIATableColumnLnDTO();
            }
            dto.Id = domain.Id;
            dto.LanguageCode = domain.LanguageCode;
            dto.Description = domain.Description;
            // The parent column is read without a null check, so it must be set. The table-level
            // Ln factory, by contrast, writes 0 when its parent is missing.
            dto.ZENSANIATableColumnID = domain.ZENSANIATableColumn.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }
        public static ZENSANIAList<ZENSANIATableColumnLnDTO> ConvertDomainToDTO(ZENSANIAList<ZENSANIATableColumnLn> lstDomain)
        {
            // Each item goes through the single-object overload, and TotalRecordCount is kept from
            // the source page.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<ZENSANIATableColumnLnDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static ZENSANIATableColumnLn ConvertDTOToDomain(ZENSANIATableColumnLnDTO dto)
        {
            if (dto == null) return null;
            // Id 0 creates a new object. For example, Id 7 loads row 7 through
            // ZENSANIATableColumnLnManager, and the DTO's values are then written onto it.
            var domain = Equals(dto.Id, 0) ? new ZENSANIATableColumnLn() : new ZENSANIATableColumnLnManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(ZENSANIATableColumnLnDTO dto, ZENSANIATableColumnLn domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new ZENSANIATableColumnLn() : new ZENSANIATableColumnLnManager().LoadById(dto.Id);
            }
            // Id is not copied. The object keeps the identity it got when it was created or
            // loaded.
            domain.LanguageCode = dto.LanguageCode;
            domain.Description = dto.Description;
            var managerZENSANIATableColumn = new ZENSANIATableColumnManager();
            // The column is reloaded by Id on every call. Changing ZENSANIATableColumnID in the
            // DTO therefore reattaches the row to a different column.
            domain.ZENSANIATableColumn = managerZENSANIATableColumn.LoadById(dto.ZENSANIATableColumnID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
