/*
 * Converts inventory balance rows, each holding in, out and balance quantities for an entity,
 * item, standard item and storage area, between InvBalance and InvBalanceDTO. The single-object
 * overloads create the target and delegate to the two-argument overloads, and the list overload
 * keeps the source total count. There are no completion hooks, and every relation is required in
 * both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    public class InvBalanceFactory
    {
        #region ConvertDomainToDTO(InvBalance domain)
        public static InvBalanceDTO ConvertDomainToDTO(InvBalance domain)
        {
            // A null input gives a null result, not an empty DTO.
            if (domain == null)
            {
                return null;
            }
            InvBalanceDTO dto = new InvBalanceDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        #endregion
        #region ConvertDomainToDTO(InvBalance domain, InvBalanceDTO dto)
        public static void ConvertDomainToDTO(InvBalance domain, InvBalanceDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InvBalanceDTO();
            }
            dto.Id = domain.Id;
            dto.Comments = domain.Comments;
            dto.InQty = domain.InQty;
            dto.OutQty = domain.OutQty;
            // BalanceQty is copied as stored, not recomputed from InQty and OutQty.
            dto.BalanceQty = domain.BalanceQty;
            // All four relations are read without null checks, so a balance missing its entity,
            // item, storage area or standard item throws. No audit fields are copied in either
            // direction.
            dto.EntityID = domain.Entity.Id;
            dto.ItemID = domain.Item.Id;
            dto.StorageAreaID = domain.StorageArea.Id;
            dto.StdItemID = domain.StdItem.Id;
        }
        #endregion
        #region ConvertDomainToDTO(ZENSANIAList<InvBalance> lstDomain)
        public static ZENSANIAList<InvBalanceDTO> ConvertDomainToDTO(ZENSANIAList<InvBalance> lstDomain)
        {
            // Each item is converted separately, and the total count from the source list is
            // carried over unchanged.
            List<InvBalanceDTO> lstReturn = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InvBalanceDTO>(lstReturn) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        #endregion
        #region ConvertDTOToDomain(InvBalanceDTO dto)
        public static InvBalance ConvertDTOToDomain(InvBalanceDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // An Id of 0 creates a new balance. Any other Id loads the stored one before the DTO
            // values are written over it.
            InvBalance domain = object.Equals(dto.Id, 0) ? new InvBalance() : new InvBalanceManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        #endregion
        #region ConvertDTOToDomain(InvBalanceDTO dto, InvBalance domain)
        public static void ConvertDTOToDomain(InvBalanceDTO dto, InvBalance domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = object.Equals(dto.Id, 0) ? new InvBalance() : new InvBalanceManager().LoadById(dto.Id);
            }
            domain.Comments = dto.Comments;
            domain.InQty = dto.InQty;
            domain.OutQty = dto.OutQty;
            domain.BalanceQty = dto.BalanceQty;
            // Each relation is reloaded from its id by a new manager. None of these ids is
            // optional, so the code never sets any of these relations to null.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.Item = new ItemManager().LoadById(dto.ItemID);
            domain.StorageArea = new StorageAreaManager().LoadById(dto.StorageAreaID);
            domain.StdItem = new StdItemManager().LoadById(dto.StdItemID);
        }
        #endregion
    }
}
