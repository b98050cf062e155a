/*
 * Converts ZENSANIATable domain objects to ZENSANIATableDTO and back, one at a time or as a
 * ZENSANIAList page. The only mapped data is Id and TableName. The overloads that return a value
 * create or load the target, then delegate to the two-argument overloads, which copy the fields
 * and call an empty completion hook. From a DTO, an Id of 0 yields a new ZENSANIATable. Any other
 * Id loads the stored one through ZENSANIATableManager.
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
    public class ZENSANIATableFactory
    {
        /// <summary>
        /// Invoked after the domain-to-DTO copy completes. Its body is empty.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(ZENSANIATable domain, ZENSANIATableDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(ZENSANIATableDTO dto, ZENSANIATable domain)
        {
        }

        public static ZENSANIATableDTO ConvertDomainToDTO(ZENSANIATable domain)
        {
            if (domain == null) return null;
            var dto = new ZENSANIATableDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(ZENSANIATable domain, ZENSANIATableDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new ZENSANIATableDTO();
            }
            dto.Id = domain.Id;
            dto.TableName = domain.TableName;

            OnConvertDomainToDTOCompleted(domain, dto);
        }
        public static ZENSANIAList<ZENSANIATableDTO> ConvertDomainToDTO(ZENSANIAList<ZENSANIATable> lstDomain)
        {
            // Mapping each item on its own keeps the page order, and TotalRecordCount carries the
            // full count across.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<ZENSANIATableDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static ZENSANIATable ConvertDTOToDomain(ZENSANIATableDTO dto)
        {
            if (dto == null) return null;
            // Id 0 means a new table. For example, Id 3 loads table 3 so that only its TableName
            // is replaced.
            var domain = Equals(dto.Id, 0) ? new ZENSANIATable() : new ZENSANIATableManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(ZENSANIATableDTO dto, ZENSANIATable domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = Equals(dto.Id, 0) ? new ZENSANIATable() : new ZENSANIATableManager().LoadById(dto.Id);
            }
            // TableName is the only field written back, so Id and any other state on the loaded
            // object stay as they were.
            domain.TableName = dto.TableName;

            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
