/*
 * Copies field values between DNInvAllocDetail and DNInvAllocDetailDTO in both directions, either
 * singly or as a ZENSANIAList. Going to the DTO, the Item, DN, DNDetail and user references are
 * reduced to their Ids. Going back, Item, DN and DNDetail are loaded again by Id through their
 * managers, while the DTO's user Ids and dates are not applied. The one-argument entry points
 * return null for null input and hand the copying to the two-argument overloads, each of which
 * ends in an empty completion hook.
 */
using System.Linq;
using System.Collections.Generic;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class DNInvAllocDetailFactory
    {
        #region PartialMethod

        /// <summary>
        /// Called last by the two-argument ConvertDomainToDTO with the filled DTO; the empty body
        /// leaves the result unchanged.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(DNInvAllocDetail domain, DNInvAllocDetailDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(DNInvAllocDetailDTO dto, DNInvAllocDetail domain)
        {
        }

        #endregion

        #region DomainConvertDTO

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static DNInvAllocDetailDTO ConvertDomainToDTO(DNInvAllocDetail domain)
        {
            if (domain == null)
            {
                return null;
            }

            // Creating the DTO here lets the two-argument overload fill the same instance that
            // this method returns.
            DNInvAllocDetailDTO dto = new DNInvAllocDetailDTO();
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static void ConvertDomainToDTO(DNInvAllocDetail domain, DNInvAllocDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new DNInvAllocDetailDTO();
            }

            dto.Id = domain.Id;
            dto.InvSummaryID = domain.InvSummaryID;
            dto.QtyAlloc = domain.QtyAlloc;
            dto.QtyPicked = domain.QtyPicked;
            dto.BaseQtyAlloc = domain.BaseQtyAlloc;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.LocationCode = domain.LocationCode;
            dto.LotNo = domain.LotNo;
            // CreatedUser, UpdatedUser, Item, DN and DNDetail are all dereferenced without checks,
            // so every one must be set; none of these references is optional in this mapping.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.ItemID = domain.Item.Id;
            dto.DNID = domain.DN.Id;
            dto.DNDetailID = domain.DNDetail.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static ZENSANIAList<DNInvAllocDetailDTO> ConvertDomainToDTO(ZENSANIAList<DNInvAllocDetail> lstDomain)
        {
            // lstDomain must not be null; a null item maps to a null DTO through the single-object
            // overload.
            List<DNInvAllocDetailDTO> dtoList = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            ZENSANIAList<DNInvAllocDetailDTO> dtoList2 = new ZENSANIAList<DNInvAllocDetailDTO>(dtoList);
            // The total is carried over from the source list rather than recounted from the
            // converted items.
            dtoList2.TotalRecordCount = lstDomain.TotalRecordCount;
            return dtoList2;
        }

        #endregion DomainConvertDTO

        #region DTOConvertDomain

        /// <summary>
        ///  从DTO对象转换成Domain对象
        /// </summary>
        public static DNInvAllocDetail ConvertDTOToDomain(DNInvAllocDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            DNInvAllocDetailManager manager = new DNInvAllocDetailManager();

            // Id 0 builds a new DNInvAllocDetail. Any other Id loads the stored record, so Id, the
            // user references and the dates keep their stored values.
            DNInvAllocDetail domain = dto.Id == default(int) ? new DNInvAllocDetail() : manager.LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        ///  从DTO对象转换成Domain对象
        /// </summary>
        public static void ConvertDTOToDomain(DNInvAllocDetailDTO dto, DNInvAllocDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == default(int) ? new DNInvAllocDetail() : new DNInvAllocDetailManager().LoadById(dto.Id);
            }

            // Only quantities, location data and the three references are written back; Id, users
            // and dates are left as loaded or created.
            domain.InvSummaryID = dto.InvSummaryID;
            domain.QtyAlloc = dto.QtyAlloc;
            domain.QtyPicked = dto.QtyPicked;
            domain.BaseQtyAlloc = dto.BaseQtyAlloc;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.LocationCode = dto.LocationCode;
            domain.LotNo = dto.LotNo;
            // Each reference is loaded by its Id on every call. For example, ItemID 3, DNID 10 and
            // DNDetailID 25 cause three LoadById calls, and the results replace whatever the
            // loaded record held.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager itemMananger = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            domain.Item = itemMananger.LoadById(dto.ItemID);
            TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.DNManager DNMananger = new  TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.DNManager();
            domain.DN = DNMananger.LoadById(dto.DNID);
            TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.DNDetailManager DNDetailMananger = new TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.DNDetailManager();
            domain.DNDetail = DNDetailMananger.LoadById(dto.DNDetailID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion DTOConvertDomain
    }
}
