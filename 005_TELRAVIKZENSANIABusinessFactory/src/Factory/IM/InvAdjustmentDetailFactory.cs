/*
 * Converts inventory adjustment detail lines between the data-access InvAdjustmentDetail object
 * and InvAdjustmentDetailDTO. Going to a DTO, the single-object overload creates a DTO and hands
 * it to the two-argument overload. That overload copies the line fields and the Ids of related
 * objects, then its completion hook adds item code, item name and, for plain items, attribute
 * values. The list overload runs the single conversion on each element and keeps the source
 * TotalRecordCount. Going to a domain object, an Id of 0 means a new line and any other Id loads
 * the stored one. Line fields are then overwritten, references are reloaded by Id, and the
 * completion hook fills a missing StdItem from the item.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.Business.Factory.IM
{
    /// <summary>
    /// Summary description for InvAdjustmentDetailFactory.
    /// </summary>
    public class InvAdjustmentDetailFactory
    {
        #region * Define Extend functions
        /// <summary>
        /// extend function for domain to DTO conversion
        /// </summary>
        private static Func<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail, TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO> funcConvertDomainToDTOExtended;
        /// <summary>
        /// On ConvertTo domain object Completed
        /// </summary>
        /// <param name="domain">domain associated</param>
        /// <param name="dto">DTO associated</param>
        private static void OnConvertDomainToDTOCompleted(
        TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail domain,
        TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO dto)
        {
            // Attr1 and Attr2 are filled only when the item's standard item has a family and the
            // item's type equals the Item value of Definition.ItemType. Otherwise they keep
            // whatever the DTO already held. A missing BAItemAttr gives empty strings, not null.
            if (domain.Item.StdItem.ItemFamily != null && domain.Item.ItemType == (int)TELRAVIK.Framework.Configuration.Definition.ItemType.Item)
            {
                dto.Attr1 = domain.Item.BAItemAttr == null ? string.Empty : domain.Item.BAItemAttr.Attr1;
                dto.Attr2 = domain.Item.BAItemAttr == null ? string.Empty : domain.Item.BAItemAttr.Attr2;
            }
            // ItemCode and ItemName are set for every line, so Item and its StdItem must both be
            // present. The condition above already dereferences both.
            dto.ItemCode = domain.Item.ItemCode;
            dto.ItemName = domain.Item.StdItem.ItemName;
        }

        /// <summary>
        /// On ConvertTo associated database object Completed
        /// </summary>
        /// <param name="dto">DTO associated</param>
        /// <param name="domain">object associated</param>
        private static void OnConvertDTOToDomainCompleted(
        TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO dto,
        TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail domain)
        {
            // Runs after StdItem has been loaded from StdItemID. If that lookup gave nothing but
            // the item is known, the item's own standard item is used. A StdItem that was found is
            // left unchanged.
            if (domain.StdItem == null && domain.Item != null)
            {
                domain.StdItem = domain.Item.StdItem;
            }
        }

        #endregion

        #region * public functions convert Domain to DTO
        /// <summary>
        /// Convert association [InvAdjustmentDetail] module, a [InvAdjustmentDetail] data database object to a expected [InvAdjustmentDetail] module DTO
        /// </summary>
        /// <param name="domain">InvAdjustmentDetail data domain</param>
        /// <returns>InvAdjustmentDetail module DTO</returns>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO ConvertDomainToDTO(
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail domain)
        {
            // Null in, null out, so callers can pass an unloaded line without a check.
            if (domain == null)
            {
                return null;
            }
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO dto =
                new TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO();
            // The DTO is passed by reference, so the instance filled by the overload is the one
            // returned.
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Convert association [InvAdjustmentDetail] module, a [InvAdjustmentDetail] data database object to a expected [InvAdjustmentDetail] module DTO
        /// </summary>
        /// <param name="domain">InvAdjustmentDetail data domain</param>
        /// <param name="dto">InvAdjustmentDetail module DTO</param>
        public static void ConvertDomainToDTO(
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail domain,
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO();
            }

            // Id is copied here, but the reverse conversion never writes Id back. There the domain
            // Id comes from the loaded or new object.
            dto.Id = domain.Id;

            dto.LineNumber = domain.LineNumber;
            dto.LocationCode = domain.LocationCode;
            dto.IsLotControl = domain.IsLotControl;
            dto.LotNo = domain.LotNo;
            dto.Qty = domain.Qty;
            dto.BaseQty = domain.BaseQty;
            dto.UMCode = domain.UMCode;
            dto.CostPrice = domain.CostPrice;
            dto.CostAmount = domain.CostAmount;
            dto.LineStatus = domain.LineStatus;
            dto.Remark = domain.Remark;
            // UpdatedUser, CreatedUser, Item, StdItem and InvAdjustment are dereferenced with no
            // check and must be present on the domain object.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.ItemID = domain.Item.Id;
            dto.StdItemID = domain.StdItem.Id;
            // StorageArea is optional. A line without one maps to a null StorageAreaID, not to 0,
            // and the reverse conversion treats that null as "no storage area".
            dto.StorageAreaID = domain.StorageArea == null ? (int?)null : domain.StorageArea.Id;
            dto.InvAdjustmentID = domain.InvAdjustment.Id;

            //Call extended function
            OnConvertDomainToDTOCompleted(domain, dto);
        }
        /// <summary>
        /// Convert association [InvAdjustmentDetail] Collection module, a [InvAdjustmentDetail] data database object to a expected [InvAdjustmentDetail] Collection module DTO
        /// </summary>
        /// <param name="lstDomain">InvAdjustmentDetail data domain</param>
        /// <returns>InvAdjustmentDetail module DTO</returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO> ConvertDomainToDTO(
            TELRAVIK.Framework.Common.Collections.ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail> lstDomain)
        {
            // Each element goes through the single-object overload, so a null element becomes a
            // null entry and order is kept.
            var lstDTO = lstDomain.Items.Select(
                p => InvAdjustmentDetailFactory.ConvertDomainToDTO(p))
                .ToList<TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO>();
            // TotalRecordCount is copied from the source list rather than counted from the
            // converted items.
            return new Framework.Common.Collections.ZENSANIAList<DataTransferObjects.IM.InvAdjustmentDetailDTO>(lstDTO)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        #endregion

        #region * public functions convert DTO to Domain

        /// <summary>
        /// Convert association [InvAdjustmentDetail] module DTO, a [InvAdjustmentDetail] module DTO to a expected database [TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail] object.
        /// </summary>
        /// <param name="dto">InvAdjustmentDetail module DTO</param>
        /// <returns>[TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail] data database object</returns>
        public static TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail ConvertDTOToDomain(
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of exactly 0 creates a new line. Any other value, negative included, is looked
            // up through InvAdjustmentDetailManager.
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail domain =
                dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail() :
                (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentDetailManager()).LoadById(dto.Id);
            // The overload fills this same instance in place, so the loaded or new object is what
            // comes back.
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// Convert association [InvAdjustmentDetail] module DTO, a [InvAdjustmentDetail] module DTO to a expected database [TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail] object.
        /// </summary>
        /// <param name="dto">InvAdjustmentDetail module DTO</param>
        /// <param name="domain">[TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail] data database object</param>
        public static void ConvertDTOToDomain(
            TELRAVIK.ZENSANIA.DataTransferObjects.IM.InvAdjustmentDetailDTO dto,
            TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            // Only used when the two-argument overload is called directly without a domain object.
            // It applies the same 0-means-new rule as above.
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects.InvAdjustmentDetail() :
                        (new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentDetailManager()).LoadById(dto.Id);
            }

            // Only line fields are copied. Audit users and dates are not touched, so a loaded line
            // keeps its stored values.
            domain.LineNumber = dto.LineNumber;
            domain.LocationCode = dto.LocationCode;
            domain.IsLotControl = dto.IsLotControl;
            domain.LotNo = dto.LotNo;
            domain.Qty = dto.Qty;
            domain.BaseQty = dto.BaseQty;
            domain.UMCode = dto.UMCode;
            domain.CostPrice = dto.CostPrice;
            domain.CostAmount = dto.CostAmount;
            domain.LineStatus = dto.LineStatus;
            domain.Remark = dto.Remark;

            //Reference object
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager item = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            // Item is loaded before the completion hook runs, which the hook needs to fall back to
            // Item.StdItem.
            domain.Item = item.LoadById(dto.ItemID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager stditem = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StdItemManager();
            domain.StdItem = stditem.LoadById(dto.StdItemID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager storagearea = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.StorageAreaManager();
            // StorageArea is loaded only when the DTO has a value; otherwise it is set to null.
            // This keeps a line without a storage area unchanged through a round trip.
            domain.StorageArea = dto.StorageAreaID.HasValue ? storagearea.LoadById(dto.StorageAreaID.Value) : null;
            TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentManager invadjustment = new TELRAVIK.ZENSANIA.DataAccess.IM.ManagerObjects.InvAdjustmentManager();
            // The parent adjustment is reloaded by InvAdjustmentID, so a line can be moved to
            // another adjustment by changing that Id.
            domain.InvAdjustment = invadjustment.LoadById(dto.InvAdjustmentID);
            //Call extended function
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion
    }
}
