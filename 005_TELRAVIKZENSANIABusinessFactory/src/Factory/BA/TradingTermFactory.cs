/*
 * Maps trading terms between the domain object and its transfer object, in both directions.
 * Domain-to-DTO copies the term text and audit data and flattens the creating user and entity into
 * an id and a user name. The list overload maps item by item and keeps the total record count.
 * DTO-to-domain loads the existing term by id, or creates one when the id is 0. It then writes
 * back only the name, the content and the entity, so the audit fields are left as stored.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class TradingTermFactory
    {
        #region Fields Define
        private static Func<TradingTerm, TradingTermDTO> _convertDomainToDTOExtended = null;
        #endregion Fields Define

        #region Private Methods

        private static void OnConvertDomainToDTOCompleted(TradingTerm domain, TradingTermDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(TradingTermDTO dto, TradingTerm domain)
        {
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Convert TradingTerm Domain to TradingTermDTO
        /// </summary>
        /// <param name="domain">Domain data</param>
        /// <returns>DTO data</returns>
        public static TradingTermDTO ConvertDomainToDTO(TradingTerm domain)
        {
            // A null domain yields null instead of an empty DTO.
            if (domain == null) return null;

            TradingTermDTO dto = new TradingTermDTO();
            // The two-argument overload fills the DTO created here.
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// Convert TradingTerm Domain to TradingTermDTO
        /// </summary>
        /// <param name="domain">Domain data</param>
        /// <param name="dto">DTO data</param>
        public static void ConvertDomainToDTO(TradingTerm domain, TradingTermDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new TradingTermDTO();

            dto.Id = domain.Id;
            dto.TermName = domain.TermName;
            dto.TermContent = domain.TermContent;
            // CreatedUser, UpdatedUser and Entity are dereferenced without checks, so each must be
            // loaded on the domain object.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreatedUser supplies both the id above and this display name, so the DTO can show
            // who created the term without another lookup.
            dto.CreateUserName = domain.CreatedUser.UserName;
            dto.EntityID = domain.Entity.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
            return;
        }

        /// <summary>
        /// Convert TradingTerm Domain list to TradingTermDTO list
        /// </summary>
        /// <param name="lstDomain">Domain data list</param>
        /// <returns>DTO data list</returns>
        public static ZENSANIAList<TradingTermDTO> ConvertDomainToDTO(ZENSANIAList<TradingTerm> lstDomain)
        {
            // Null items map to null entries. TotalRecordCount comes from the source list, so
            // paging totals survive even when only one page of items is present.
            var newLstdto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            ZENSANIAList<TradingTermDTO> eastDtoList= new ZENSANIAList<TradingTermDTO>(newLstdto)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
            return eastDtoList;
        }

        /// <summary>
        /// Convert TradingTermDTO to TradingTerm Domain
        /// </summary>
        /// <param name="dto">TradingTermDTO</param>
        /// <returns>TradingTerm Domain</returns>
        public static TradingTerm ConvertDTOToDomain(TradingTermDTO dto)
        {
            if (dto == null) return null;
            // Id 0 means a new term; otherwise the stored term is loaded so its Id and audit data
            // carry over unchanged.
            TradingTerm domain = object.Equals(dto.Id, 0) ? new TradingTerm() : (new TradingTermManager()).LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert TradingTermDTO to TradingTerm Domain
        /// </summary>
        /// <param name="dto">TradingTermDTO</param>
        /// <param name="domain">TradingTerm Domain</param>
        public static void ConvertDTOToDomain(TradingTermDTO dto, TradingTerm domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0) ? new TradingTerm() : (new TradingTermManager()).LoadById(dto.Id);

            // Only TermName, TermContent and Entity are taken from the DTO; Id, the created and
            // updated users and the dates keep the values of the loaded or new object.
            domain.TermName = dto.TermName;
            domain.TermContent = dto.TermContent;
            EntityManager entityManager = new EntityManager();
            // The entity is reloaded from EntityID rather than built from the DTO, so the domain
            // holds the stored entity instance.
            domain.Entity = entityManager.LoadById(dto.EntityID);
			OnConvertDTOToDomainCompleted(dto, domain);
            return;
        }

        #endregion Public Methods
    }
}
