/*
 * Converts price lists both ways between the data-access PriceList object and PriceListDTO. Going
 * to the DTO, scalar fields are copied and each referenced object is reduced to its Id. Going
 * back, scalars are copied and each Id is turned into an object through a manager's LoadById. The
 * one-argument overloads choose the target object and hand it to the two-argument overloads, which
 * copy the fields and then call an empty hook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using DTO = TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using BO = TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using BOManager = TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    using BA = TELRAVIK.ZENSANIA.DataAccess.BA;
    public class PriceListFactory
    {
        #region Custom methods

        /// <summary>
        /// Called after every DTO field has been set, so code placed here sees a fully populated
        /// dto; as written it does nothing.
        /// </summary>
        static void OnConvertDomainToDTOCompleted(PriceList domain, DTO.PriceListDTO dto)
        {
        }

        /// <summary>
        /// Called after the domain's scalars and references have been set, so code placed here can
        /// rely on them; as written it does nothing.
        /// </summary>
        static void OnConvertDTOToDomainCompleted(DTO.PriceListDTO dto, PriceList domain)
        {
        }
        #endregion

        #region Convert methods

        public static DTO.PriceListDTO ConvertDomainToDTO(PriceList domain)
        {
            if (domain == null) return null;

            var dto = new DTO.PriceListDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Overwrites every mapped field of dto. CreatedUser, UpdatedUser, OwnerEntity, SalesEntity
        /// and CalcType are read without a null check, so each must be set on domain or a
        /// NullReferenceException is thrown. BPGroup is the only optional reference here.
        /// </summary>
        public static void ConvertDomainToDTO(PriceList domain, DTO.PriceListDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
                dto = new DTO.PriceListDTO();

            dto.Id = domain.Id;
            dto.PriceListCode = domain.PriceListCode;
            dto.PriceListDesc = domain.PriceListDesc;
            dto.DocumentDate = domain.DocumentDate;
            dto.SourcePLID = domain.SourcePLID;
            dto.BPGroupID1 = domain.BPGroupID1;
            dto.BPGroupID3 = domain.BPGroupID3;
            dto.BPGroupID2 = domain.BPGroupID2;
            dto.BPGroupID4 = domain.BPGroupID4;
            dto.CustomerID = domain.CustomerID;
            dto.ApplyScopeType = domain.ApplyScopeType;
            dto.PriceLevel = domain.PriceLevel;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.BeginDate = domain.BeginDate;
            dto.EndDate = domain.EndDate;
            dto.Priority = domain.Priority;
            dto.Revision = domain.Revision;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // A missing BPGroup becomes a null BPGroupID, which ConvertDTOToDomain turns back into
            // a null BPGroup.
            dto.BPGroupID = domain.BPGroup != null ? (int?)domain.BPGroup.Id : (int?)null;
            dto.OwnerEntityID = domain.OwnerEntity.Id;
            dto.SalesEntityID = domain.SalesEntity.Id;
            dto.CalcTypeID = domain.CalcType.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Items are converted in order. TotalRecordCount is copied from the source rather than
        /// taken from the item count, so a paged list keeps the total of all matching records. A
        /// null item yields a null DTO.
        /// </summary>
        public static ZENSANIAList<DTO.PriceListDTO> ConvertDomainToDTO(ZENSANIAList<PriceList> lstDomain)
        {
            List<DTO.PriceListDTO> lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<DTO.PriceListDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static PriceList ConvertDTOToDomain(DTO.PriceListDTO dto)
        {
            if (dto == null) return null;
            // Id 0 means the record is not stored yet, so a blank PriceList is created. Any other
            // Id loads the stored record, so fields this mapping never writes, such as the audit
            // users and dates, keep their stored values.
            var domain = dto.Id == 0 ? new PriceList() : new BOManager.PriceListManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Id, the created and updated users and the dates are not written here, so they come only
        /// from the domain object passed in.
        /// </summary>
        public static void ConvertDTOToDomain(DTO.PriceListDTO dto, PriceList domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new PriceList() : new BOManager.PriceListManager().LoadById(dto.Id);
            }
            domain.PriceListCode = dto.PriceListCode;
            domain.PriceListDesc = dto.PriceListDesc;
            domain.DocumentDate = dto.DocumentDate;
            domain.SourcePLID = dto.SourcePLID;
            domain.BPGroupID1 = dto.BPGroupID1;
            domain.BPGroupID3 = dto.BPGroupID3;
            domain.BPGroupID2 = dto.BPGroupID2;
            domain.BPGroupID4 = dto.BPGroupID4;
            domain.CustomerID = dto.CustomerID;
            domain.ApplyScopeType = dto.ApplyScopeType;
            domain.PriceLevel = dto.PriceLevel;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.BeginDate = dto.BeginDate;
            domain.EndDate = dto.EndDate;
            domain.Priority = dto.Priority;
            domain.Revision = dto.Revision;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            BA.ManagerObjects.BPGroupManager BPGroupMgr = new BA.ManagerObjects.BPGroupManager();
            // Each reference is fetched by its own LoadById call through a new manager. For
            // example, BPGroupID 7 loads group 7, while a null BPGroupID clears BPGroup.
            domain.BPGroup = dto.BPGroupID.HasValue ? BPGroupMgr.LoadById(dto.BPGroupID.Value) : null;
            BA.ManagerObjects.EntityManager OwnerEntityMgr = new BA.ManagerObjects.EntityManager();
            // OwnerEntityID, SalesEntityID and CalcTypeID are passed to LoadById with no HasValue
            // check, and whatever it returns is stored as-is.
            domain.OwnerEntity = OwnerEntityMgr.LoadById(dto.OwnerEntityID);
            BA.ManagerObjects.EntityManager SalesEntityMgr = new BA.ManagerObjects.EntityManager();
            domain.SalesEntity = SalesEntityMgr.LoadById(dto.SalesEntityID);
            BOManager.CalcTypeManager CalcTypeMgr = new BOManager.CalcTypeManager();
            domain.CalcType = CalcTypeMgr.LoadById(dto.CalcTypeID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
