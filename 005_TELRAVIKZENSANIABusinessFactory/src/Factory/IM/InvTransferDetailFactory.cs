/*
 * Maps inventory transfer detail lines between domain and DTO forms. Domain to DTO copies line
 * values, audit stamps and related Ids. It then adds display fields: item name and code, and for
 * qualifying items the attribute text looked up in the global Color and Size tables, before
 * calling the completion hook. DTO to domain starts from a new or loaded line depending on Id,
 * copies the editable values and reloads the item, standard item and parent transfer by Id.
 * InvTransferFactory calls the one-argument overload to build a transfer's line list.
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
    /// 库存调拨单详细数据约定工厂
    /// </summary>
    public class InvTransferDetailFactory
    {
        #region From Domain to DTO

        /// <summary>
        /// Empty hook that runs as the last step of the domain-to-DTO mapping, so code added here
        /// sees a fully filled DTO.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InvTransferDetail domain, InvTransferDetailDTO dto)
        { }

        public static InvTransferDetailDTO ConvertDomainToDTO(InvTransferDetail domain)
        {
            // A null line yields a null DTO.
            if (domain == null)
                return null;

            var dto = new InvTransferDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(InvTransferDetail domain, InvTransferDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            else
            {
                if(dto == null)
                    dto = new InvTransferDetailDTO();
            }

            // CreatedUser, UpdatedUser, Item, Item.StdItem, StdItem and InvTransfer are all
            // dereferenced without null checks, so each must be loaded before mapping.
            dto.Id = domain.Id;
            dto.LineNumber = domain.LineNumber;
            dto.LotNo = domain.LotNo;
            dto.UMCode = domain.UMCode;
            dto.Qty = domain.Qty;
            dto.BaseQty = domain.BaseQty;
            dto.CostPrice = domain.CostPrice;
            dto.CostAmount = domain.CostAmount;
            dto.Remark = domain.Remark;
            dto.LineStatus = domain.LineStatus;
            dto.IsLotControl = domain.IsLotControl;
            dto.CreatedDate = domain.CreatedDate;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.UpdatedUserID = domain.UpdatedUser.Id;

            // Item

            dto.ItemID = domain.Item.Id;

            // StdItem

            dto.StdItemID = domain.StdItem.Id;

            // InvTransfer

            dto.InvTransferID = domain.InvTransfer.Id;

            // The name comes from the item's own standard item, which need not be the same object
            // as domain.StdItem mapped above.
            dto.ItemName = domain.Item.StdItem.ItemName;
            dto.ItemCode = domain.Item.ItemCode;
            // Attribute text is filled only when the item's standard item has an item family and
            // ItemType equals 1; otherwise AttrColor and AttrSize keep whatever
            // InvTransferDetailDTO initialises them to.
            if (domain.Item.StdItem.ItemFamily != null && domain.Item.ItemType == 1)
            {
                // With no BAItemAttr the field becomes an empty string. Otherwise Attr1 is the key
                // into the global Color table, and on the next line Attr2 is the key into the Size
                // table.
                dto.AttrColor = domain.Item.BAItemAttr != null ? TELRAVIK.Framework.Configuration.GlobalSettings.Color[domain.Item.BAItemAttr.Attr1] : "";
                dto.AttrSize = domain.Item.BAItemAttr != null ? TELRAVIK.Framework.Configuration.GlobalSettings.Size[domain.Item.BAItemAttr.Attr2] : "";
            }

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<InvTransferDetailDTO> ConvertDomainToDTO(ZENSANIAList<InvTransferDetail> lstDomain)
        {
            // Keeps the source order; null elements map to null entries.
            var lst = lstDomain.Items.Select(p =>
                        {
                            return ConvertDomainToDTO(p);
                        }).ToList();

            // The paging total is carried over from the source list, not recounted from the
            // converted page.
            return new ZENSANIAList<InvTransferDetailDTO>(lst)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        #endregion

        #region From DTO to Domain

        /// <summary>
        /// Empty hook that runs after every DTO value has been copied onto the domain line.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(InvTransferDetailDTO dto, InvTransferDetail domain)
        { }

        public static InvTransferDetail ConvertDTOToDomain(InvTransferDetailDTO dto)
        {
            if (dto == null)
                return null;

            var domain = dto.Id.Equals(0) ? new InvTransferDetail() : new InvTransferDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(InvTransferDetailDTO dto, InvTransferDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            else
            {
                if (domain == null)
                    domain = dto.Id.Equals(0) ? new InvTransferDetail() : new InvTransferDetailManager().LoadById(dto.Id);
            }

            // Id and the audit fields (created and updated date and user) are not written from the
            // DTO. A loaded line keeps its stored values, and a new line keeps what the
            // InvTransferDetail constructor gives it.
            domain.LineNumber = dto.LineNumber;
            domain.LotNo = dto.LotNo;
            domain.UMCode = dto.UMCode;
            domain.Qty = dto.Qty;
            domain.BaseQty = dto.BaseQty;
            domain.CostPrice = dto.CostPrice;
            domain.CostAmount = dto.CostAmount;
            domain.Remark = dto.Remark;
            domain.LineStatus = dto.LineStatus;
            domain.IsLotControl = dto.IsLotControl;

            // Related objects are reloaded from their Ids. The display-only DTO fields ItemName,
            // ItemCode, AttrColor and AttrSize are never read back.
            domain.Item = new ItemManager().LoadById(dto.ItemID);
            domain.StdItem = new StdItemManager().LoadById(dto.StdItemID);
            domain.InvTransfer = new InvTransferManager().LoadById(dto.InvTransferID);

            // Runs last, so the hook sees the related objects already reloaded.
            OnConvertDTOToDomainCompleted(dto, domain);
        }


        #endregion
    }
}
