/*
 * Maps allocation priority rows, each a column name, sort position and descending flag for an
 * entity, between InvAllocPriority and InvAllocPriorityDTO. The single-object overloads create the
 * target and delegate to the two-argument overloads. The list overload converts item by item and
 * keeps the source total count. The descending flag is a "Y"/"N" string on the domain side and a
 * bool on the DTO side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.IM;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    public class InvAllocPriorityFactory
    {
        #region OnConvertDomainToDTOCompleted(InvAllocPriority domain, InvAllocPriorityDTO dto)
        /// <summary>
        /// Empty hooks that run at the end of each conversion direction, so nothing is added beyond
        /// the direct copies.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InvAllocPriority domain, InvAllocPriorityDTO dto)
        {
        } 
        #endregion
        #region OnConvertDTOToDomainCompleted(InvAllocPriorityDTO dto, InvAllocPriority domain)
        private static void OnConvertDTOToDomainCompleted(InvAllocPriorityDTO dto, InvAllocPriority domain)
        {
        } 
        #endregion
        #region ConvertDomainToDTO(InvAllocPriority domain)
        public static InvAllocPriorityDTO ConvertDomainToDTO(InvAllocPriority domain)
        {
            // A null domain object gives a null DTO, not an empty one.
            if (domain == null)
            {
                return null;
            }
            InvAllocPriorityDTO dto = new InvAllocPriorityDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        } 
        #endregion
        #region ConvertDomainToDTO(InvAllocPriority domain, InvAllocPriorityDTO dto)
        public static void ConvertDomainToDTO(InvAllocPriority domain, InvAllocPriorityDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new InvAllocPriorityDTO();
            }
            dto.Id = domain.Id;
            // Entity, UpdatedUser and CreatedUser must be set on the domain object, or these lines
            // throw.
            dto.EntityID = domain.Entity.Id;
            dto.ColumnName = domain.ColumnName;
            dto.SortNo = domain.SortNo;
            // Only the exact string "Y" reads as true. "N", null, a lowercase "y" or any other
            // value becomes false.
            dto.IsDescend = domain.IsDescend == "Y" ? true : false;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            OnConvertDomainToDTOCompleted(domain, dto);
        }
        #endregion
        #region ConvertDomainToDTO(ZENSANIAList<InvAllocPriority> lstDomain)
        public static ZENSANIAList<InvAllocPriorityDTO> ConvertDomainToDTO(ZENSANIAList<InvAllocPriority> lstDomain)
        {
            // Nulls in the source stay null entries, and TotalRecordCount is taken from the source
            // list rather than counted from the converted items.
            List<InvAllocPriorityDTO> lstReturn = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<InvAllocPriorityDTO>(lstReturn) { TotalRecordCount = lstDomain.TotalRecordCount };
        } 
        #endregion
        #region ConvertDTOToDomain(InvAllocPriorityDTO dto)
        public static InvAllocPriority ConvertDTOToDomain(InvAllocPriorityDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // An Id of 0 creates a new object. Any other Id loads the stored row, so its audit
            // users and dates, which are not copied back, are kept.
            InvAllocPriority domain = object.Equals(dto.Id, 0) ? new InvAllocPriority() : new InvAllocPriorityManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        } 
        #endregion
        #region ConvertDTOToDomain(InvAllocPriorityDTO dto, InvAllocPriority domain)
        public static void ConvertDTOToDomain(InvAllocPriorityDTO dto, InvAllocPriority domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = object.Equals(dto.Id, 0) ? new InvAllocPriority() : new InvAllocPriorityManager().LoadById(dto.Id);
            }
            // Entity is looked up again by EntityID through a new EntityManager on every
            // conversion.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.ColumnName = dto.ColumnName;
            domain.SortNo = dto.SortNo;
            // Writes back the two-value form: true becomes "Y" and false becomes "N". A round trip
            // therefore turns any stored value other than "Y" into "N".
            domain.IsDescend = dto.IsDescend ? "Y" : "N";
            OnConvertDTOToDomainCompleted(dto, domain);
        } 
        #endregion
    }
}
