/*
 * Maps PRTInvAllocDetail, an allocation row tied to a PRT and a PRTDetail, to and from
 * PRTInvAllocDetailDTO. Every domain-to-DTO route goes through the two-argument overload, which
 * copies the scalar fields, reduces the user, PRT and PRTDetail references to ids, and calls a
 * hook that has no body. ConvertDTOToDomain starts from a new object when Id is 0, and otherwise
 * from one loaded through PRTInvAllocDetailManager. It then copies the scalars and reloads PRT and
 * PRTDetail by id.
 */
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using System;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PRTInvAllocDetailFactory
    {
        /// <summary>
        /// 允许自定义对DTO的具体得值做实现
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        private static void OnConvertDomainToDTOCompleted(PRTInvAllocDetail domain, PRTInvAllocDetailDTO dto)
        {
        }

        /// <summary>
        /// 允许自定义对Domain的具体得值做实现
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        private static void OnConvertDTOToDomainCompleted(PRTInvAllocDetailDTO dto, PRTInvAllocDetail domain)
        {
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static PRTInvAllocDetailDTO ConvertDomainToDTO(PRTInvAllocDetail domain)
        {
            // A null domain object gives a null DTO.
            if (domain == null)
            {
                return null;
            }

            PRTInvAllocDetailDTO dto = new PRTInvAllocDetailDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(PRTInvAllocDetail domain, PRTInvAllocDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new PRTInvAllocDetailDTO();
            }

            // ItemID is copied here as a plain scalar field, not read from a loaded Item
            // reference.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.ItemID = domain.ItemID;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.InvSummaryID = domain.InvSummaryID;
            dto.LocationCode = domain.LocationCode;
            dto.LotNo = domain.LotNo;
            dto.UMCode = domain.UMCode;
            dto.QtyAlloc = domain.QtyAlloc;
            dto.QtyPicked = domain.QtyPicked;
            dto.BaseQtyAlloc = domain.BaseQtyAlloc;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreatedUser, UpdatedUser, PRT and PRTDetail must be non-null, because only their Id
            // values are read.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.PRTID = domain.PRT.Id;
            dto.PRTDetailID = domain.PRTDetail.Id;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="lstDomain">The LST domain.</param>
        /// <returns></returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTInvAllocDetailDTO> ConvertDomainToDTO(TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTInvAllocDetail> lstDomain)
        {
            // Each row goes through the single-item converter, and null rows become null entries.
            var list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // TotalRecordCount is copied so that paging still reports the full total.
            return new TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTInvAllocDetailDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// Converts the DTO to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static PRTInvAllocDetail ConvertDTOToDomain(PRTInvAllocDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 gives a new row, and any other Id loads the stored row, which is then
            // overwritten with the DTO's values.
            PRTInvAllocDetail domain = dto.Id.Equals(0) ? new PRTInvAllocDetail() : new PRTInvAllocDetailManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// Converts the DTO to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(PRTInvAllocDetailDTO dto, PRTInvAllocDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new PRTInvAllocDetail() : new PRTInvAllocDetailManager().LoadById(dto.Id);
            }

            // Id, the audit dates and the user references stay as they are on the domain object.
            domain.StdItemID = dto.StdItemID;
            domain.ItemID = dto.ItemID;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.InvSummaryID = dto.InvSummaryID;
            domain.LocationCode = dto.LocationCode;
            domain.LotNo = dto.LotNo;
            domain.UMCode = dto.UMCode;
            domain.QtyAlloc = dto.QtyAlloc;
            domain.QtyPicked = dto.QtyPicked;
            domain.BaseQtyAlloc = dto.BaseQtyAlloc;
            // The parent PRT and PRTDetail are reloaded by id on every call, which replaces the
            // current references at the cost of two loads per row.
            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager tmpPRTManager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager();
            domain.PRT = tmpPRTManager.LoadById(dto.PRTID);
            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTDetailManager tmpPRTDetailManager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTDetailManager();
            domain.PRTDetail = tmpPRTDetailManager.LoadById(dto.PRTDetailID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
