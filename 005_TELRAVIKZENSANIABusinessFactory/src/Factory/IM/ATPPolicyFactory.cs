using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    /// <summary>
    /// Summary description for ATPPolicyFactory.
    /// </summary>
    public class ATPPolicyFactory
    {
        #region * Define Extend functions
        /// <summary>
        /// extend function for domain to DTO conversion
        /// </summary>
        private static Func<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy, TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO> funcConvertDomainToDTOExtended;
        /// <summary>
        /// On ConvertTo domain object Completed
        /// </summary>
        /// <param name="domain">domain associated</param>
        /// <param name="dto">DTO associated</param>
        private static void OnConvertDomainToDTOCompleted(
        TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy domain,
        TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO dto)
        {
        }

        /// <summary>
        /// On ConvertTo associated database object Completed
        /// </summary>
        /// <param name="dto">DTO associated</param>
        /// <param name="domain">object associated</param>
        private static void OnConvertDTOToDomainCompleted(
        TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO dto,
        TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy domain)
        {
        }

        #endregion

        #region * public functions convert Domain to DTO
        /// <summary>
        /// Convert association [ATPPolicy] module, a [ATPPolicy] data database object to a expected [ATPPolicy] module DTO
        /// </summary>
        /// <param name="domain">ATPPolicy data domain</param>
        /// <returns>ATPPolicy module DTO</returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO ConvertDomainToDTO(
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy domain)
        {
            if (domain == null)
            {
                return null;
            }
            // Creates an empty DTO and fills it through the two-argument overload, so both entry
            // points share one mapping and the completion hook.
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO dto =
                new TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert association [ATPPolicy] module, a [ATPPolicy] data database object to a expected [ATPPolicy] module DTO
        /// </summary>
        /// <param name="domain">ATPPolicy data domain</param>
        /// <param name="dto">ATPPolicy module DTO</param>
        public static void ConvertDomainToDTO(
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy domain,
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO();
            }

            // The Id is copied so the DTO can later be matched back to the stored record by
            // ConvertDTOToDomain.
            dto.Id = domain.Id;

            dto.OnHand = domain.OnHand;
            dto.QuantityLevel = domain.QuantityLevel;
            dto.PO = domain.PO;
            dto.Intransit = domain.Intransit;
            dto.WIP = domain.WIP;
            dto.SO = domain.SO;
            dto.TransferOut = domain.TransferOut;
            dto.Adjustment = domain.Adjustment;
            // UpdatedUser, CreatedUser and Entity are dereferenced directly, so the domain object
            // must have all three loaded.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.EntityID = domain.Entity.Id;

            //Call extended function
            OnConvertDomainToDTOCompleted(domain, dto);
        }
        /// <summary>
        /// Convert association [ATPPolicy] Collection module, a [ATPPolicy] data database object to a expected [ATPPolicy] Collection module DTO
        /// </summary>
        /// <param name="lstDomain">ATPPolicy data domain</param>
        /// <returns>ATPPolicy module DTO</returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO> ConvertDomainToDTO(
            TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy> lstDomain)
        {
            // lstDomain and its Items must be non-null. Each item goes through the single-object
            // overload, order is kept, and a null item becomes a null entry.
            var lstDTO = lstDomain.Items.Select(
                p => ATPPolicyFactory.ConvertDomainToDTO(p))
                .ToList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO>();
            // TotalRecordCount comes from the source list, not from the count of Items. For
            // example, a page of 20 items out of 135 matches still reports 135.
            return new Framework.Common.Collections.ZENSANIAList<DataTransferObjects.IM.ATPPolicyDTO>(lstDTO)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        #endregion

        #region * public functions convert DTO to Domain

        /// <summary>
        /// Convert association [ATPPolicy] module DTO, a [ATPPolicy] module DTO to a expected database [TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy] object.
        /// </summary>
        /// <param name="dto">ATPPolicy module DTO</param>        
        /// <returns>[TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy] data database object</returns>
        public static TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy ConvertDTOToDomain(
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Only Id 0 starts a new ATPPolicy. Every other Id, negative ones included, is passed
            // to ATPPolicyManager.LoadById.
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy domain =
                dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy() :
                (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.ATPPolicyManager()).LoadById(dto.Id);
            // Overwrites the mapped fields on the loaded object. Anything not mapped keeps its
            // stored value.
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert association [ATPPolicy] module DTO, a [ATPPolicy] module DTO to a expected database [TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy] object.
        /// </summary>
        /// <param name="dto">ATPPolicy module DTO</param>
        /// <param name="domain">[TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy] data database object</param>
        public static void ConvertDTOToDomain(
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.ATPPolicyDTO dto,
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.ATPPolicy() :
                        (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.ATPPolicyManager()).LoadById(dto.Id);
            }

            // Id and the created/updated audit fields are not written here. They come from the
            // load or from the new object's defaults.
            domain.OnHand = dto.OnHand;
            domain.QuantityLevel = dto.QuantityLevel;
            domain.PO = dto.PO;
            domain.Intransit = dto.Intransit;
            domain.WIP = dto.WIP;
            domain.SO = dto.SO;
            domain.TransferOut = dto.TransferOut;
            domain.Adjustment = dto.Adjustment;

            //Reference object
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager entityMgr = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            // Entity is reloaded by id on every conversion instead of being reused from the
            // existing domain object.
            domain.Entity = entityMgr.LoadById(dto.EntityID);

            //Call extended function
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion
    }
}
