/*
 * Maps inventory transfer headers between domain and DTO forms. There are two domain-to-DTO paths.
 * The overload taking includeDetail copies header fields and can convert each detail line through
 * InvTransferDetailFactory. The overload without it copies the same header fields plus display
 * names and warehouse Ids, never touches the lines, and is the only one that runs the completion
 * hook; the list overload uses it. DTO to domain picks a new or loaded transfer by Id, copies
 * header values, reloads every related entity and storage area by Id, and derives both warehouse
 * Ids from the loaded storage areas rather than from the DTO.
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
    /// 库存调拨单数据约定工厂
    /// </summary>
    public class InvTransferFactory
    {
        #region From Domain to DTO

        /// <summary>
        /// Empty hook, reached only from the overload without includeDetail, as its final step.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InvTransfer domain, InvTransferDTO dto)
        { }

        /// <summary>
        /// includeDetail is passed straight through and decides whether Items is filled.
        /// </summary>
        public static InvTransferDTO ConvertDomainToDTO(InvTransfer domain, bool includeDetail)
        {
            if (domain == null)
                return null;

            var dto = new InvTransferDTO();
            ConvertDomainToDTO(domain, dto,includeDetail);
            return dto;
        }

        public static void ConvertDomainToDTO(InvTransfer domain, InvTransferDTO dto,bool includeDetail)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            else
            {
                if(dto == null)
                    dto = new InvTransferDTO();
            }

            // Entity, FromEntity, ToEntity, both storage areas and both users are dereferenced
            // unchecked and must be set; only PartnerEntity may be null.
            dto.Id = domain.Id;
            dto.InvTransferCode = domain.InvTransferCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.PostDate = domain.PostDate;
            dto.MMTypeCode = domain.MMTypeCode;
            dto.TransferReason = domain.TransferReason;
            dto.IsOneStep = domain.IsOneStep;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.PrintNum = domain.PrintNum;
            dto.EntityID = domain.Entity.Id;
            dto.FromEntityID = domain.FromEntity.Id;
            // A transfer with no partner gives PartnerEntityID null; otherwise the partner's Id is
            // cast to int.
            dto.PartnerEntityID = domain.PartnerEntity != null ? (int)domain.PartnerEntity.Id : (int?)null;
            dto.ToEntityID = domain.ToEntity.Id;
            dto.FromStorageAreaID = domain.FromStorageArea.Id;
            dto.ToStorageAreaID = domain.ToStorageArea.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            
            // When true, each line in InvTransferDetails is mapped in order and each line's own
            // preconditions apply. When false, Items stays as InvTransferDTO initialises it.
            if(includeDetail)
                dto.Items = domain.InvTransferDetails.Select(p =>
                            InvTransferDetailFactory.ConvertDomainToDTO(p)).ToList();

            // This overload sets CreatedUserName but none of the other display names or warehouse
            // Ids; those come only from the overload below.
            dto.CreatedUserName = domain.CreatedUser.UserName;  
        }

        /// <summary>
        /// Header-only conversion, also used for every element of the list overload.
        /// </summary>
        public static InvTransferDTO ConvertDomainToDTO(InvTransfer domain)
        {
            if (domain == null)
                return null;

            var dto = new InvTransferDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(InvTransfer domain, InvTransferDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            else
            {
                if (dto == null)
                    dto = new InvTransferDTO();
            }


            dto.Id = domain.Id;
            dto.InvTransferCode = domain.InvTransferCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.PostDate = domain.PostDate;
            dto.MMTypeCode = domain.MMTypeCode;
            dto.TransferReason = domain.TransferReason;
            dto.IsOneStep = domain.IsOneStep;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.PrintNum = domain.PrintNum;
            dto.EntityID = domain.Entity.Id;
            dto.FromEntityID = domain.FromEntity.Id;
            dto.PartnerEntityID = domain.PartnerEntity != null ? (int)domain.PartnerEntity.Id : (int?)null;
            dto.ToEntityID = domain.ToEntity.Id;
            dto.FromStorageAreaID = domain.FromStorageArea.Id;
            dto.ToStorageAreaID = domain.ToStorageArea.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.UpdatedUserID = domain.UpdatedUser.Id;

            // Display names are read from the related objects, so those objects must carry
            // ShortName and StorageAreaName. The warehouse Ids are copied as stored on the domain
            // transfer.
            dto.CreatedUserName = domain.CreatedUser.UserName;
            dto.FromEntityName = domain.FromEntity.ShortName;
            dto.FromStorageAreaName = domain.FromStorageArea.StorageAreaName;
            dto.ToEntityName = domain.ToEntity.ShortName;
            dto.ToStorageAreaName = domain.ToStorageArea.StorageAreaName;
            dto.FromWarehouseID = domain.FromWarehouseID;
            dto.ToWarehouseID = domain.ToWarehouseID;
            OnConvertDomainToDTOCompleted(domain, dto);  
        }

        /// <summary>
        /// Each transfer goes through the header-only overload, so list results carry names and
        /// warehouse Ids but no lines, together with the source list's TotalRecordCount.
        /// </summary>
        public static ZENSANIAList<InvTransferDTO> ConvertDomainToDTO(ZENSANIAList<InvTransfer> lstDomain)
        {
            var lst = lstDomain.Items.Select(p =>
                        {
                            return ConvertDomainToDTO(p);
                        }).ToList();

            return new ZENSANIAList<InvTransferDTO>(lst)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        #endregion

        #region From DTO to Domain

        /// <summary>
        /// Empty hook that runs after all header values and related objects have been set on the
        /// domain transfer.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(InvTransferDTO dto, InvTransfer domain)
        { }


        public static InvTransfer ConvertDTOToDomain(InvTransferDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 creates a new transfer; a non-zero Id such as 8 loads transfer 8 and then
            // overwrites its mapped fields.
            var domain = dto.Id.Equals(0) ? new InvTransfer() : new InvTransferManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(InvTransferDTO dto, InvTransfer domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            else
            {
                if (domain == null)
                    domain = dto.Id.Equals(0) ? new InvTransfer() : new InvTransferManager().LoadById(dto.Id);
            }

            // Id, the audit fields and the InvTransferDetails collection are not written here; a
            // loaded transfer keeps its stored values for them.
            domain.InvTransferCode = dto.InvTransferCode;
            domain.DocumentDate = dto.DocumentDate;
            domain.PostDate = dto.PostDate;
            domain.MMTypeCode = dto.MMTypeCode;
            domain.TransferReason = dto.TransferReason;
            domain.IsOneStep = dto.IsOneStep;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            domain.PrintNum = dto.PrintNum;

            // Each relation uses its own EntityManager instance: three entity loads always, and a
            // fourth only when PartnerEntityID has a value.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.FromEntity = new EntityManager().LoadById(dto.FromEntityID);
            // A null PartnerEntityID clears any partner on a loaded transfer.
            domain.PartnerEntity = dto.PartnerEntityID != null ? new EntityManager().LoadById((int)dto.PartnerEntityID) : null;
            domain.ToEntity = new EntityManager().LoadById(dto.ToEntityID);
            // The loaded storage area is held in a local so that one object supplies both the area
            // reference and its warehouse Id.
            var fromStorageArea = new StorageAreaManager().LoadById(dto.FromStorageAreaID);
            domain.FromStorageArea = fromStorageArea;
            // The warehouse Id is derived from the loaded area and dto.FromWarehouseID is ignored:
            // FromStorageAreaID 7 whose warehouse has Id 3 always gives FromWarehouseID 3. The
            // area and its Warehouse must both be non-null.
            domain.FromWarehouseID = fromStorageArea.Warehouse.Id;
            var toStorageArea = new StorageAreaManager().LoadById(dto.ToStorageAreaID);
            domain.ToStorageArea = toStorageArea;
            // Same derivation for the destination: the loaded ToStorageArea sets ToWarehouseID,
            // regardless of dto.ToWarehouseID.
            domain.ToWarehouseID = toStorageArea.Warehouse.Id;
            
            // Runs after both warehouse Ids have been derived.
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion
    }
}
