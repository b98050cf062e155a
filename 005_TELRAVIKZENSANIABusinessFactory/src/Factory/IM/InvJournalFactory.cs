/*
 * Converts inventory journal entries, each a quantity moved in or out and tied to a document and
 * document detail, between InvJournal and InvJournalDTO. The single-object overloads create the
 * target and delegate to the two-argument overloads. The list overload converts item by item and
 * keeps the source total count. Toward the DTO, the movement type and document type codes are also
 * looked up through their managers to fill in display names, so each entry converted adds two
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    public class InvJournalFactory
    {
        #region ConvertDomainToDTO(InvJournal domain)
        public static InvJournalDTO ConvertDomainToDTO(InvJournal domain)
        {
            // A null journal gives a null DTO rather than an empty one.
            if (domain == null)
            {
                return null;
            }
            InvJournalDTO dto = new InvJournalDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        #endregion
        #region ConvertDomainToDTO(InvJournal domain, InvJournalDTO dto)
        public static void ConvertDomainToDTO(InvJournal domain, InvJournalDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InvJournalDTO();
            }
            dto.Id = domain.Id;
            dto.LotNo = domain.LotNo;
            dto.LocationCode = domain.LocationCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.PostDate = domain.PostDate;
            dto.DocTypeCode = domain.DocTypeCode;
            dto.DocumentCode = domain.DocumentCode;
            dto.DocumentID = domain.DocumentID;
            dto.DocumentDetailID = domain.DocumentDetailID;
            dto.MMTypeCode = domain.MMTypeCode;
            dto.Comments = domain.Comments;
            dto.InQty = domain.InQty;
            dto.OutQty = domain.OutQty;
            // Entity, Item, StdItem, StorageArea and InvSummary are all read without null checks,
            // so each must be set or conversion throws.
            dto.EntityID = domain.Entity.Id;
            dto.ItemID = domain.Item.Id;
            dto.StdItemID = domain.StdItem.Id;
            dto.StorageAreaID = domain.StorageArea.Id;
            dto.InvSummaryID = domain.InvSummary.Id;

            // The movement type name comes from the first row matching MMTypeCode, but only when
            // one or two rows match. With no match, or with more than two, the name is empty; for
            // example, three rows sharing one code give an empty name.
            ZENSANIAList<MovementType> lstMovementTypes = new MovementTypeManager().GetByCriteria(Filter.Equal("MMTypeCode", domain.MMTypeCode));
            if (lstMovementTypes.Items.Count > 0 && lstMovementTypes.Items.Count <= 2)
            {
                dto.MMTypeName = lstMovementTypes.Items[0].MMTypeName;
            }
            else
            {
                dto.MMTypeName = string.Empty;
            }

            // The document type name follows the same rule: the first match when one or two rows
            // match DocTypeCode, otherwise an empty string.
            ZENSANIAList<DocumentType> lstDocumentTypes = new DocumentTypeManager().GetByCriteria(Filter.Equal("DocTypeCode", domain.DocTypeCode));
            if (lstDocumentTypes.Items.Count > 0 && lstDocumentTypes.Items.Count <= 2)
            {
                dto.DocTypeName = lstDocumentTypes.Items[0].DocTypeName;
            }
            else
            {
                dto.DocTypeName = string.Empty;
            }
        }
        #endregion
        #region ConvertDomainToDTO(ZENSANIAList<InvJournal> lstDomain)
        public static ZENSANIAList<InvJournalDTO> ConvertDomainToDTO(ZENSANIAList<InvJournal> lstDomain)
        {
            // Each entry runs both type lookups, so converting a page of 50 journal entries issues
            // 100 type queries. The total count comes from the source list.
            List<InvJournalDTO> lstReturn = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InvJournalDTO>(lstReturn) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
        #region ConvertDTOToDomain(InvJournalDTO dto)
        public static InvJournal ConvertDTOToDomain(InvJournalDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // An Id of 0 creates a new entry. Any other Id loads the stored entry before the DTO
            // values are copied onto it.
            InvJournal domain = object.Equals(dto.Id, 0) ? new InvJournal() : new InvJournalManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        #endregion
        #region ConvertDTOToDomain(InvJournalDTO dto, InvJournal domain)
        public static void ConvertDTOToDomain(InvJournalDTO dto, InvJournal domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = object.Equals(dto.Id, 0) ? new InvJournal() : new InvJournalManager().LoadById(dto.Id);
            }
            // MMTypeName and DocTypeName are not copied back. They exist only on the DTO and are
            // rebuilt on the next conversion to a DTO.
            domain.LotNo = dto.LotNo;
            domain.LocationCode = dto.LocationCode;
            domain.DocumentDate = dto.DocumentDate;
            domain.PostDate = dto.PostDate;
            domain.DocTypeCode = dto.DocTypeCode;
            domain.DocumentCode = dto.DocumentCode;
            domain.DocumentID = dto.DocumentID;
            domain.DocumentDetailID = dto.DocumentDetailID;
            domain.MMTypeCode = dto.MMTypeCode;
            domain.Comments = dto.Comments;
            domain.InQty = dto.InQty;
            domain.OutQty = dto.OutQty;
            // Every relation is reloaded from its id by a new manager. No id here is optional, so
            // the code never clears a relation.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.Item = new ItemManager().LoadById(dto.ItemID);
            domain.StdItem = new StdItemManager().LoadById(dto.StdItemID);
            domain.StorageArea = new StorageAreaManager().LoadById(dto.StorageAreaID);
            domain.InvSummary = new InvSummaryManager().LoadById(dto.InvSummaryID);
        }
        #endregion
    }
}
