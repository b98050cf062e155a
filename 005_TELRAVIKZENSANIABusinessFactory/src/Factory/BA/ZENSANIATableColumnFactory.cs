/*
 * Converts table column descriptions between the ZENSANIATableColumn business object and its DTO,
 * singly or as a list. Each single-item wrapper creates or loads the target, then delegates to an
 * overload that fills it field by field and ends with an empty completion hook. The owning table
 * is flattened to ZENSANIATableID going out and reloaded through ZENSANIATableManager coming in.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using DOBA = TELRAVIK.ZENSANIA.DataAccess.BA;
using manager = TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    /// <summary>
    /// ZENSANIATableColumn工厂
    /// </summary>
    public class ZENSANIATableColumnFactory
    {
        /// <summary>
        /// Hook run as the last step of each domain-to-DTO fill; its body is empty, so it changes
        /// nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(DOBA.BusinessObjects.ZENSANIATableColumn domain, ZENSANIATableColumnDTO dto)
        {

        }

        private static void OnConvertDTOToDomainCompleted(ZENSANIATableColumnDTO dto, DOBA.BusinessObjects.ZENSANIATableColumn domain)
        {

        }

        public static ZENSANIATableColumnDTO ConvertDomainToDTO(DOBA.BusinessObjects.ZENSANIATableColumn domain)
        {
            if (domain == null) return null;
            var dto = new ZENSANIATableColumnDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Fills the dto object the caller passes in; the ZENSANIATable reference must be set on
        /// the domain.
        /// </summary>
        public static void ConvertDomainToDTO(DOBA.BusinessObjects.ZENSANIATableColumn domain, ZENSANIATableColumnDTO dto)
        {
            if (domain == null) { dto = null; return; }
            if (dto == null) dto = new ZENSANIATableColumnDTO();
            dto.Id = domain.Id;
            dto.ColumnName = domain.ColumnName;
            dto.ColumnType = domain.ColumnType;
            dto.ColumnLength = domain.ColumnLength;
            dto.IsNullable = domain.IsNullable;
            dto.IsPK = domain.IsPK;
            dto.ZENSANIATableID = domain.ZENSANIATable.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        private static Func<DOBA.BusinessObjects.ZENSANIATableColumn, ZENSANIATableColumnDTO> x;
        public static ZENSANIAList<ZENSANIATableColumnDTO> ConvertDomainToDTO(ZENSANIAList<DOBA.BusinessObjects.ZENSANIATableColumn> lstDomain)
        {
            // Items keep their order and each goes through the single-item conversion.
            // TotalRecordCount is copied so a paged list keeps its overall count.
            var items = lstDomain.Items.Select<DOBA.BusinessObjects.ZENSANIATableColumn, ZENSANIATableColumnDTO>(p => ConvertDomainToDTO(p)).ToList<ZENSANIATableColumnDTO>();
            return new ZENSANIAList<ZENSANIATableColumnDTO>(items) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static DOBA.BusinessObjects.ZENSANIATableColumn ConvertDTOToDomain(ZENSANIATableColumnDTO dto)
        {
            if (dto == null) return null;
            // Id 0 gives a new column; any other Id loads the stored one so the fill below updates
            // it.
            var domain = dto.Id.Equals(0) ? new DOBA.BusinessObjects.ZENSANIATableColumn() : new manager.ZENSANIATableColumnManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(ZENSANIATableColumnDTO dto, DOBA.BusinessObjects.ZENSANIATableColumn domain)
        {
            if (dto == null) { domain = null; return; }
            if (domain == null) domain = dto.Id.Equals(0) ? new DOBA.BusinessObjects.ZENSANIATableColumn() : new manager.ZENSANIATableColumnManager().LoadById(dto.Id);
            domain.ColumnName = dto.ColumnName;
            domain.ColumnType = dto.ColumnType;
            domain.ColumnLength = dto.ColumnLength;
            domain.IsNullable = dto.IsNullable;
            domain.IsPK = dto.IsPK;
            // The owning table is loaded by ZENSANIATableID, not built from the DTO.
            domain.ZENSANIATable = new manager.ZENSANIATableManager().LoadById(dto.ZENSANIATableID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
