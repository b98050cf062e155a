using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    /// <summary>
    /// Summary description for InvAdjustmentAllocDetailFactory.
    /// </summary>
    public class InvAdjustmentAllocDetailFactory
    {
        #region * Define Extend functions
        /// <summary>
        /// extend function for domain to DTO conversion
        /// </summary>
        private static Func<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail, TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO> funcConvertDomainToDTOExtended;
        /// <summary>
        /// On ConvertTo domain object Completed
        /// </summary>
        /// <param name="domain">domain associated</param>
        /// <param name="dto">DTO associated</param>
        private static void OnConvertDomainToDTOCompleted(
        TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail domain,
        TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO dto)
        {
        }

        /// <summary>
        /// On ConvertTo associated database object Completed
        /// </summary>
        /// <param name="dto">DTO associated</param>
        /// <param name="domain">object associated</param>
        private static void OnConvertDTOToDomainCompleted(
        TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO dto,
        TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail domain)
        {
        }

        #endregion

        #region * public functions convert Domain to DTO
        /// <summary>
        /// Convert association [InvAdjustmentAllocDetail] module, a [InvAdjustmentAllocDetail] data database object to a expected [InvAdjustmentAllocDetail] module DTO
        /// </summary>
        /// <param name="domain">InvAdjustmentAllocDetail data domain</param>
        /// <returns>InvAdjustmentAllocDetail module DTO</returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO ConvertDomainToDTO(
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail domain)
        {
            if (domain == null)
            {
                return null;
            }
            // Creates an empty DTO and fills it through the two-argument overload, so both entry
            // points share one mapping and the completion hook.
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO dto =
                new TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert association [InvAdjustmentAllocDetail] module, a [InvAdjustmentAllocDetail] data database object to a expected [InvAdjustmentAllocDetail] module DTO
        /// </summary>
        /// <param name="domain">InvAdjustmentAllocDetail data domain</param>
        /// <param name="dto">InvAdjustmentAllocDetail module DTO</param>
        public static void ConvertDomainToDTO(
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail domain,
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO();
            }

            // The Id is copied so the DTO can be matched back to the stored record by
            // ConvertDTOToDomain.
            dto.Id = domain.Id;

            // InvSummaryID is a plain value on both sides, not a reference, so it is copied
            // without any load.
            dto.InvSummaryID = domain.InvSummaryID;
            dto.LocationCode = domain.LocationCode;
            dto.LotNo = domain.LotNo;
            dto.Qty = domain.Qty;
            dto.BaseQty = domain.BaseQty;
            dto.UMCode = domain.UMCode;
            // CreatedUser, UpdatedUser, StorageArea, Item, StdItem, InvAdjustment and
            // InvAdjustmentDetail are all dereferenced without null checks. Every one of them must
            // be loaded before conversion.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.StorageAreaID = domain.StorageArea.Id;
            dto.ItemID = domain.Item.Id;
            dto.StdItemID = domain.StdItem.Id;
            dto.InvAdjustmentID = domain.InvAdjustment.Id;
            dto.InvAdjustmentDetailID = domain.InvAdjustmentDetail.Id;

            //Call extended function
            OnConvertDomainToDTOCompleted(domain, dto);
        }
        /// <summary>
        /// Convert association [InvAdjustmentAllocDetail] Collection module, a [InvAdjustmentAllocDetail] data database object to a expected [InvAdjustmentAllocDetail] Collection module DTO
        /// </summary>
        /// <param name="lstDomain">InvAdjustmentAllocDetail data domain</param>
        /// <returns>InvAdjustmentAllocDetail module DTO</returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO> ConvertDomainToDTO(
            TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail> lstDomain)
        {
            // lstDomain and its Items must be non-null. Each item goes through the single-object
            // overload, order is kept, and a null item becomes a null entry.
            var lstDTO = lstDomain.Items.Select(
                p => InvAdjustmentAllocDetailFactory.ConvertDomainToDTO(p))
                .ToList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO>();
            // TotalRecordCount comes from the source list rather than from the Items count. A page
            // of 20 allocations out of 135 still reports 135.
            return new Framework.Common.Collections.ZENSANIAList<DataTransferObjects.IM.InvAdjustmentAllocDetailDTO>(lstDTO)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        #endregion

        #region * public functions convert DTO to Domain

        /// <summary>
        /// Convert association [InvAdjustmentAllocDetail] module DTO, a [InvAdjustmentAllocDetail] module DTO to a expected database [TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail] object.
        /// </summary>
        /// <param name="dto">InvAdjustmentAllocDetail module DTO</param>
        /// <returns>[TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail] data database object</returns>
        public static TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail ConvertDTOToDomain(
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Only Id 0 starts a new InvAdjustmentAllocDetail. Any other Id, negative ones
            // included, is passed to InvAdjustmentAllocDetailManager.LoadById.
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail domain =
                dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail() :
                (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentAllocDetailManager()).LoadById(dto.Id);
            // Overwrites the mapped fields on the loaded object. Id and the audit fields keep
            // whatever the load or the constructor gave them.
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert association [InvAdjustmentAllocDetail] module DTO, a [InvAdjustmentAllocDetail] module DTO to a expected database [TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail] object.
        /// </summary>
        /// <param name="dto">InvAdjustmentAllocDetail module DTO</param>
        /// <param name="domain">[TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail] data database object</param>
        public static void ConvertDTOToDomain(
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentAllocDetailDTO dto,
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentAllocDetail() :
                        (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentAllocDetailManager()).LoadById(dto.Id);
            }

            // Scalar fields are copied first; the references are then resolved from their ids
            // below.
            domain.InvSummaryID = dto.InvSummaryID;
            domain.LocationCode = dto.LocationCode;
            domain.LotNo = dto.LotNo;
            domain.Qty = dto.Qty;
            domain.BaseQty = dto.BaseQty;
            domain.UMCode = dto.UMCode;
            //Reference object
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager storagearea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            // StorageAreaID is not nullable here, unlike in InvAdjustmentDetail, so a storage area
            // is always looked up.
            domain.StorageArea = storagearea.LoadById(dto.StorageAreaID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager item = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            // Item and StdItem are loaded independently from their own ids. Nothing here checks
            // that the StdItem belongs to the Item.
            domain.Item = item.LoadById(dto.ItemID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager stditem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            domain.StdItem = stditem.LoadById(dto.StdItemID);
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentManager invadjustment = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentManager();
            // The parent adjustment and its detail line are loaded separately by id, so the
            // allocation links to both.
            domain.InvAdjustment = invadjustment.LoadById(dto.InvAdjustmentID);
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentDetailManager invadjustmentdetail = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentDetailManager();
            domain.InvAdjustmentDetail = invadjustmentdetail.LoadById(dto.InvAdjustmentDetailID);

            //Call extended function
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion
    }
}
