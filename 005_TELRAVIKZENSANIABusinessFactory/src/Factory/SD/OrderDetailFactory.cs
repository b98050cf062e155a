/*
 * Maps order lines between the OrderDetail entity and OrderDetailDTO in both directions, field by
 * field. The single-object DomainToDTO overload creates a DTO and hands it to the two-argument
 * overload. The list overload applies that to each item and carries over the total record count.
 * DTOToDomain starts from a blank entity when the DTO's Id is 0 and otherwise loads the stored one
 * through OrderDetailManager, then overwrites its fields and reloads the Item and Order references
 * by id. A reduced planning mapping copies only identity, quantity, unit and location fields, and
 * empty completion hooks close the two-argument and planning mappings.
 */
#region

using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.Framework.Common.Collections;

#endregion

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class OrderDetailFactory
    {
        /// <summary>
        /// Runs last in both domain-to-DTO mappings, after every field has been set, so anything
        /// added here would see the finished DTO; the body is empty, so the call currently has no
        /// effect.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(OrderDetail domain, OrderDetailDTO dto)
        {
        }

        /// <summary>
        /// Counterpart hook run at the end of ConvertDTOToDomain, after Item and Order have been
        /// reloaded; the body is empty.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(OrderDetailDTO dto, OrderDetail domain)
        {
        }

        public static OrderDetailDTO ConvertDomainToDTO(OrderDetail domain)
        {
            // A null entity yields null here, unlike ConvertDomainToDTOForPlan, which returns an
            // empty DTO for the same input.
            if (domain == null)
            {
                return null;
            }

            var dto = new OrderDetailDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// Copies every mapped field of domain onto the given dto, overwriting whatever values it
        /// already held.
        /// </summary>
        public static void ConvertDomainToDTO(OrderDetail domain, OrderDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null) { dto = new OrderDetailDTO(); }

            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.ItemCode = domain.ItemCode;
            dto.LineNum = domain.LineNum;
            dto.LineType = domain.LineType;
            dto.LineStatus = domain.LineStatus;
            dto.OrderQty = domain.OrderQty;
            dto.OriginalPOQty = domain.OriginalPOQty;
            dto.BaseOrderQty = domain.BaseOrderQty;
            dto.SuggestedQty = domain.SuggestedQty;
            dto.ReleasedQty = domain.ReleasedQty;
            dto.DeliveredQty = domain.DeliveredQty;
            dto.DeliveredAmount = domain.DeliveredAmount;
            dto.PickedQty = domain.PickedQty;
            dto.ShippedQty = domain.ShippedQty;
            dto.InvoicedQty = domain.InvoicedQty;
            dto.ReceivedQty = domain.ReceivedQty;
            dto.CheckedInQty = domain.CheckedInQty;
            dto.ComplainedQty = domain.ComplainedQty;
            dto.RemediedQty = domain.RemediedQty;
            dto.UMCode = domain.UMCode;
            dto.Factor = domain.Factor;
            dto.ListPrice = domain.ListPrice;
            dto.UnitPrice = domain.UnitPrice;
            dto.Discount = domain.Discount;
            dto.DiscountAmt = domain.DiscountAmt;
            dto.LineNetPrice = domain.LineNetPrice;
            dto.NetPrice = domain.NetPrice;
            dto.LocalNetPrice = domain.LocalNetPrice;
            dto.LocalLineNetPrice = domain.LocalLineNetPrice;
            dto.PricingDate = domain.PricingDate;
            dto.Amount = domain.Amount;
            dto.NetAmount = domain.NetAmount;
            dto.LocalNetAmount = domain.LocalNetAmount;
            dto.LocalAmount = domain.LocalAmount;
            dto.TaxRate = domain.TaxRate;
            dto.PretaxPrice = domain.PretaxPrice;
            dto.TaxAmount = domain.TaxAmount;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.RequestDate = domain.RequestDate;
            dto.ShipToID = domain.ShipToID;
            dto.LotNo = domain.LotNo;
            dto.SourceOrderID = domain.SourceOrderID;
            dto.SourceOrderDetailID = domain.SourceOrderDetailID;
            dto.CreditCheckResult = domain.CreditCheckResult;
            dto.Comments = domain.Comments;
            // CreatedUser, UpdatedUser, Item and Order are dereferenced without checks, so each
            // must be set on the entity or this line or the ones below throw
            // NullReferenceException; each is flattened to its id.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.ItemID = domain.Item.Id;
            dto.OrderID = domain.Order.Id;

            // Item.StdItem must also be non-null, because the display name comes from the standard
            // item rather than from Item itself.
            dto.ItemName = domain.Item.StdItem.ItemName;
            //有款色码的物料
            if (domain.Item.StdItem.ItemFamily != null && domain.Item.ItemType == (int)ItemTypeView.ItemTypeStyle)
            {
                // Attr1 feeds the colour and Attr2 the size, and a style item without an attribute
                // record gets empty strings. For example, an item whose ItemType differs from
                // ItemTypeStyle skips this block entirely, leaving AttrColor and AttrSize at the
                // DTO's defaults.
                dto.AttrColor = domain.Item.BAItemAttr != null ? domain.Item.BAItemAttr.Attr1 : string.Empty;
                dto.AttrSize = domain.Item.BAItemAttr != null ? domain.Item.BAItemAttr.Attr2 : string.Empty;
            }
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        ///     list model to list DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<OrderDetailDTO> ConvertDomainToDTO(ZENSANIAList<OrderDetail> lstDomain)
        {
            // The one-argument lambda binds to the overload that returns a new DTO, so a null
            // element becomes a null entry rather than being dropped; lstDomain itself must not be
            // null.
            var list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            var result = new ZENSANIAList<OrderDetailDTO>(list);

            // TotalRecordCount is not derived from the converted items, so it is copied across
            // explicitly.
            result.TotalRecordCount = lstDomain.TotalRecordCount;

            return result;
        }

        public static OrderDetail ConvertDTOToDomain(OrderDetailDTO dto)
        {
            if (dto == null) { return null; }

            // An Id of 0 marks a new line and gets a blank entity. Any other Id loads the stored
            // entity, so fields this mapping never writes (Id, creator, updater and their dates)
            // keep their persisted values.
            var domain = Equals(dto.Id, 0) ? new OrderDetail() : new OrderDetailManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        public static void ConvertDTOToDomain(OrderDetailDTO dto, OrderDetail domain)
        {
            if (dto == null) { domain = null; return; }

            if (domain == null) { domain = Equals(dto.Id, 0) ? new OrderDetail() : new OrderDetailManager().LoadById(dto.Id); }

            // Id is not copied, so the entity keeps the Id it was created or loaded with, and the
            // audit fields are likewise left untouched.
            domain.StdItemID = dto.StdItemID;
            domain.ItemCode = dto.ItemCode;
            domain.LineNum = dto.LineNum;
            domain.LineType = dto.LineType;
            domain.LineStatus = dto.LineStatus;
            domain.OrderQty = dto.OrderQty;
            domain.OriginalPOQty = dto.OriginalPOQty;
            domain.BaseOrderQty = dto.BaseOrderQty;
            domain.SuggestedQty = dto.SuggestedQty;
            domain.ReleasedQty = dto.ReleasedQty;
            domain.DeliveredQty = dto.DeliveredQty;
            domain.DeliveredAmount = dto.DeliveredAmount;
            domain.PickedQty = dto.PickedQty;
            domain.ShippedQty = dto.ShippedQty;
            domain.InvoicedQty = dto.InvoicedQty;
            domain.ReceivedQty = dto.ReceivedQty;
            domain.CheckedInQty = dto.CheckedInQty;
            domain.ComplainedQty = dto.ComplainedQty;
            domain.RemediedQty = dto.RemediedQty;
            domain.UMCode = dto.UMCode;
            domain.Factor = dto.Factor;
            domain.ListPrice = dto.ListPrice;
            domain.UnitPrice = dto.UnitPrice;
            domain.Discount = dto.Discount;
            domain.DiscountAmt = dto.DiscountAmt;
            domain.LineNetPrice = dto.LineNetPrice;
            domain.NetPrice = dto.NetPrice;
            domain.LocalNetPrice = dto.LocalNetPrice;
            domain.LocalLineNetPrice = dto.LocalLineNetPrice;
            domain.PricingDate = dto.PricingDate;
            domain.Amount = dto.Amount;
            domain.NetAmount = dto.NetAmount;
            domain.LocalNetAmount = dto.LocalNetAmount;
            domain.LocalAmount = dto.LocalAmount;
            domain.TaxRate = dto.TaxRate;
            domain.PretaxPrice = dto.PretaxPrice;
            domain.TaxAmount = dto.TaxAmount;
            domain.PretaxAmount = dto.PretaxAmount;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.RequestDate = dto.RequestDate;
            domain.ShipToID = dto.ShipToID;
            domain.LotNo = dto.LotNo;
            domain.SourceOrderID = dto.SourceOrderID;
            domain.SourceOrderDetailID = dto.SourceOrderDetailID;
            domain.CreditCheckResult = dto.CreditCheckResult;
            domain.Comments = dto.Comments;

            // Item and Order are replaced by fresh loads on every call, each through a new manager
            // instance, instead of reusing the references already on the entity.
            domain.Item = new ItemManager().LoadById(dto.ItemID);

            domain.Order = new OrderManager().LoadById(dto.OrderID);

            OnConvertDTOToDomainCompleted(dto, domain);
        }

        /// <summary>
        ///     专门给计划用的，简化了dto的转换
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static OrderDetailDTO ConvertDomainToDTOForPlan(OrderDetail domain)
        {
            // The DTO is created before the null check, so a null entity yields an empty DTO
            // instead of null.
            var dto = new OrderDetailDTO();

            if (domain == null)
            {
                return dto;
            }

            // Only identity, quantity, unit and storage fields are copied, so callers reading
            // prices, amounts, taxes, dates or audit ids get the DTO's defaults.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.ItemCode = domain.ItemCode;
            dto.LineNum = domain.LineNum;
            dto.LineStatus = domain.LineStatus;
            dto.OrderQty = domain.OrderQty;
            dto.BaseOrderQty = domain.BaseOrderQty;
            dto.DeliveredQty = domain.DeliveredQty;
            dto.UMCode = domain.UMCode;
            dto.Factor = domain.Factor;
            dto.StorageAreaID = domain.StorageAreaID;
            // Item, Order and Item.StdItem are dereferenced unchecked here as well, so they must
            // be present.
            dto.ItemID = domain.Item.Id;
            dto.OrderID = domain.Order.Id;

            dto.ItemName = domain.Item.StdItem.ItemName;
            //有款色码的物料
            if (domain.Item.StdItem.ItemFamily != null && domain.Item.ItemType == (int)ItemTypeView.ItemTypeStyle)
            {
                dto.AttrColor = domain.Item.BAItemAttr != null ? domain.Item.BAItemAttr.Attr1 : string.Empty;
                dto.AttrSize = domain.Item.BAItemAttr != null ? domain.Item.BAItemAttr.Attr2 : string.Empty;
            }
            // The same completion hook as the full mapping runs here, so any logic added to it
            // applies to planning DTOs too.
            OnConvertDomainToDTOCompleted(domain, dto);

            return dto;
        }
    }
}
