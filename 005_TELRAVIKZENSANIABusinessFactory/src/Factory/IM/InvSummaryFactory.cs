/*
 * Copies inventory summary records between the data-access object and its transfer object in both
 * directions. Domain to DTO copies the scalar fields and reduces each related object (entity,
 * item, standard item, storage area) to its Id. DTO to domain does the reverse and reloads each
 * related object by that Id through its manager. The one-argument overloads create the target and
 * hand off to the two-argument overloads, and the list overload maps each element through them. A
 * DTO with Id 0 starts from a new record; any other Id loads the stored record first, so fields
 * this mapping does not touch keep their stored values.
 */
using System;
using System.Linq;

using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA;


namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    /// <summary>
    /// Static methods only, with no fields, so calls share no state and need no particular order.
    /// </summary>
    public class InvSummaryFactory
    {
        #region Factory Methods

        public static InvSummaryDTO ConvertDomainToDTO(InvSummary domain)
        {
            // A null domain object yields a null DTO rather than an empty one.
            if (domain == null)
                return null;

            var dto = new InvSummaryDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(InvSummary domain, InvSummaryDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            else
            {
                if (dto == null)
                    dto = new InvSummaryDTO();
            }


            // Entity, Item, StdItem and StorageArea are read below without null checks, so each
            // must be set on the domain object or the mapping throws NullReferenceException.
            dto.Id = domain.Id;
            dto.LotNo = domain.LotNo;
            dto.LocationCode = domain.LocationCode;
            dto.CheckInDate = domain.CheckInDate;
            dto.Comments = domain.Comments;
            dto.InQty = domain.InQty;
            dto.OutQty = domain.OutQty;
            dto.BalanceQty = domain.BalanceQty;
            dto.DocTypeCode = domain.DocTypeCode;
            dto.DocumentCode = domain.DocumentCode;
            dto.DocumentID = domain.DocumentID;
            dto.DocumentDetailID = domain.DocumentDetailID;
            dto.MMTypeCode = domain.MMTypeCode;
            // Entity

            dto.EntityID = domain.Entity.Id;

            // Item

            dto.ItemID = domain.Item.Id;

            // StdItem

            dto.StdItemID = domain.StdItem.Id;

            // StorageArea

            dto.StorageAreaID = domain.StorageArea.Id;

        }

        public static ZENSANIAList<InvSummaryDTO> ConvertDomainToDTO(ZENSANIAList<InvSummary> lstDomain)
        {
            // Select keeps the source order, and a null element becomes a null entry because the
            // one-argument overload returns null for it.
            var lst = lstDomain.Items.Select(p =>
                        {
                            return ConvertDomainToDTO(p);
                        }).ToList();

            // TotalRecordCount comes from the source list, not from lst.Count, so a paged result
            // keeps the full count: a 20-row page out of 500 records still reports 500.
            return new ZENSANIAList<InvSummaryDTO>(lst)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        public static InvSummary ConvertDTOToDomain(InvSummaryDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 gives a fresh InvSummary; Id 42 loads record 42 first, and the copy below then
            // overwrites its mapped fields.
            var domain = dto.Id.Equals(0) ? new InvSummary() : new InvSummaryManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(InvSummaryDTO dto, InvSummary domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            else
            {
                if (domain == null)
                    domain = dto.Id.Equals(0) ? new InvSummary() : new InvSummaryManager().LoadById(dto.Id);
            }

            // Id is never assigned from the DTO, so identity always comes from the created or
            // loaded object.
            domain.LotNo = dto.LotNo;
            domain.LocationCode = dto.LocationCode;
            domain.CheckInDate = dto.CheckInDate;
            domain.Comments = dto.Comments;
            domain.InQty = dto.InQty;
            domain.OutQty = dto.OutQty;
            domain.BalanceQty = dto.BalanceQty;
            domain.DocTypeCode = dto.DocTypeCode;
            domain.DocumentCode = dto.DocumentCode;
            domain.DocumentID = dto.DocumentID;
            domain.DocumentDetailID = dto.DocumentDetailID;
            // Each related object below is replaced by a fresh LoadById with its own manager
            // instance, one load per relation, using only the Id carried in the DTO.
            domain.MMTypeCode = dto.MMTypeCode;
            // Entity

            domain.Entity = new EntityManager().LoadById(dto.EntityID);

            // Item

            domain.Item = new ItemManager().LoadById(dto.ItemID);

            // StdItem
            
            domain.StdItem=new StdItemManager().LoadById(dto.StdItemID);
            
            // StorageArea

            domain.StorageArea = new StorageAreaManager().LoadById(dto.StorageAreaID);
            
        }

        #endregion
    }
}
