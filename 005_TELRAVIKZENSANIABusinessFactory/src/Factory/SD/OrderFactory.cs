/*
 * Maps order headers between the Order entity and OrderDTO in both directions. Domain-to-DTO
 * copies scalar fields and flattens each related entity to its id, using nullable ids for the four
 * optional references (carrier, purchase order type and the two work groups). DTO-to-domain starts
 * from a new Order when Id is 0, or from the stored one loaded through OrderManager. It then
 * overwrites the scalars and reloads every related entity by id through the Entity, OrderType,
 * WorkGroup and Contact managers. The list overload converts each item and keeps the source's
 * total record count, and empty completion hooks close each two-argument mapping.
 */
#region

using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.Framework.Common.Collections;

#endregion

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class OrderFactory
    {
        /// <summary>
        /// Called after all DTO fields, including the flattened ids, are set; the body is empty, so
        /// the call changes nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(Order domain, OrderDTO dto)
        {
        }

        /// <summary>
        /// Called after all related entities have been reloaded; the body is empty.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(OrderDTO dto, Order domain)
        {
        }

        public static OrderDTO ConvertDomainToDTO(Order domain)
        {
            // Null in gives null out; otherwise a new DTO is filled by the two-argument overload.
            if (domain == null)
            {
                return null;
            }

            var dto = new OrderDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        public static void ConvertDomainToDTO(Order domain, OrderDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null) { dto = new OrderDTO(); }
            dto.Id = domain.Id;
            dto.OrderCode = domain.OrderCode;
            dto.FamilyCode = domain.FamilyCode;
            dto.SourceOrderID = domain.SourceOrderID;
            dto.OriginalOrderID = domain.OriginalOrderID;
            dto.DocumentDate = domain.DocumentDate;
            dto.PostDate = domain.PostDate;
            dto.SOBID = domain.SOBID;
            dto.AccPeriod = domain.AccPeriod;
            dto.AccYear = domain.AccYear;
            dto.BuyerID = domain.BuyerID;
            dto.ShipFromID = domain.ShipFromID;
            dto.BillToID = domain.BillToID;
            dto.ReferenceNo = domain.ReferenceNo;
            dto.CustomerPONo = domain.CustomerPONo;
            dto.VendorSONo = domain.VendorSONo;
            // PurchaseAgent is dereferenced without a null check, so every order converted here
            // needs one; SalesRep, by contrast, is read through its scalar SalesRepID.
            dto.PurchaseAgentID = domain.PurchaseAgent.Id;
            dto.SalesRepID = domain.SalesRepID;
            dto.RelatedDocType = domain.RelatedDocType;
            dto.RelatedDocID = domain.RelatedDocID;
            dto.RelatedDocCode = domain.RelatedDocCode;
            dto.SpecialRequestCode = domain.SpecialRequestCode;
            dto.Revision = domain.Revision;
            dto.PaymenttermID = domain.PaymenttermID;
            dto.ShipmentTermcode = domain.ShipmentTermcode;
            dto.PaymentMethodCode = domain.PaymentMethodCode;
            dto.ShipmentMethodCode = domain.ShipmentMethodCode;
            dto.StartDate = domain.StartDate;
            dto.EndDate = domain.EndDate;
            dto.RequestDate = domain.RequestDate;
            dto.DeliveryDate = domain.DeliveryDate;
            dto.PricingDate = domain.PricingDate;
            dto.ExchangeRate = domain.ExchangeRate;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.FillPriorityCode = domain.FillPriorityCode;
            dto.PriceProtectPolicyCode = domain.PriceProtectPolicyCode;
            dto.CreditStatus = domain.CreditStatus;
            dto.CreditCheckResult = domain.CreditCheckResult;
            dto.PrepayPercentage = domain.PrepayPercentage;
            dto.PrepayAmt = domain.PrepayAmt;
            dto.LocalPrepayAmt = domain.LocalPrepayAmt;
            dto.SubTotalAmt = domain.SubTotalAmt;
            dto.LocalSubTotalAmt = domain.LocalSubTotalAmt;
            dto.TotalAmount = domain.TotalAmount;
            dto.LocalTotalAmount = domain.LocalTotalAmount;
            dto.TotalDiscount = domain.TotalDiscount;
            dto.TotalDiscountAmt = domain.TotalDiscountAmt;
            dto.TotalTaxAmount = domain.TotalTaxAmount;
            dto.TotalWeight = domain.TotalWeight;
            dto.SalesDeptID = domain.SalesDeptID;
            dto.PurchaseDeptID = domain.PurchaseDeptID;
            dto.FromPortCode = domain.FromPortCode;
            dto.ToPortCode = domain.ToPortCode;
            dto.DeliverStorageAreaID = domain.DeliverStorageAreaID;
            dto.ReceiptStorageAreaID = domain.ReceiptStorageAreaID;
            dto.PrintNum = domain.PrintNum;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            // CreatedUser, UpdatedUser, Entity, SellerEntity, ShipToEntity and SalesOrderType are
            // required, and a null on any of them throws NullReferenceException during conversion.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.TFID = domain.TFID;
            // Optional references map to int? so that a missing carrier becomes null instead of
            // failing. The purchase order type and both work groups follow the same pattern.
            dto.CarrierID = domain.CarrierEntity != null ? domain.CarrierEntity.Id : (int?)null;
            dto.EntityID = domain.Entity.Id;
            dto.SellerID = domain.SellerEntity.Id;
            dto.ShipToID = domain.ShipToEntity.Id;
            dto.PurchaseOrderTypeID = domain.PurchaseOrderType != null ? domain.PurchaseOrderType.Id : (int?)null;
            dto.SalesOrderTypeID = domain.SalesOrderType.Id;
            dto.SalesWorkGroupID = domain.SalesWorkGroup != null ? domain.SalesWorkGroup.Id : (int?)null;
            dto.PurchaseWorkGroupID = domain.PurchaseWorkGroup != null ? domain.PurchaseWorkGroup.Id : (int?)null;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        ///     list model to list DTO
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<OrderDTO> ConvertDomainToDTO(ZENSANIAList<Order> lstDomain)
        {
            // Binds to the single-order overload, so null elements become null DTOs; lstDomain and
            // its Items must not be null.
            var list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            var result = new ZENSANIAList<OrderDTO>(list);

            // The total count is carried over as is rather than recomputed from the converted
            // items.
            result.TotalRecordCount = lstDomain.TotalRecordCount;

            return result;
        }

        public static Order ConvertDTOToDomain(OrderDTO dto)
        {
            if (dto == null) { return null; }

            // Id 0 means a new order. Any other value loads the stored order, so fields this
            // mapping never writes, such as Id, creator, updater and their dates, keep their
            // persisted values.
            var domain = Equals(dto.Id, 0) ? new Order() : new OrderManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);


            return domain;
        }

        public static void ConvertDTOToDomain(OrderDTO dto, Order domain)
        {
            if (dto == null) { domain = null; return; }

            if (domain == null) { domain = Equals(dto.Id, 0) ? new Order() : new OrderManager().LoadById(dto.Id); }

            // Scalars are copied first; Id and the audit fields are never written, and related
            // entities are resolved from ids further down.
            domain.OrderCode = dto.OrderCode;
            domain.FamilyCode = dto.FamilyCode;
            domain.SourceOrderID = dto.SourceOrderID;
            domain.OriginalOrderID = dto.OriginalOrderID;
            domain.DocumentDate = dto.DocumentDate;
            domain.PostDate = dto.PostDate;
            domain.SOBID = dto.SOBID;
            domain.AccPeriod = dto.AccPeriod;
            domain.AccYear = dto.AccYear;
            // BuyerID is copied as a scalar here and later also used to load BuyerEntity, so both
            // come from the same DTO value.
            domain.BuyerID = dto.BuyerID;
            domain.ShipFromID = dto.ShipFromID;
            domain.BillToID = dto.BillToID;
            domain.ReferenceNo = dto.ReferenceNo;
            domain.CustomerPONo = dto.CustomerPONo;
            domain.VendorSONo = dto.VendorSONo;
            domain.SalesRepID = dto.SalesRepID;
            domain.RelatedDocType = dto.RelatedDocType;
            domain.RelatedDocID = dto.RelatedDocID;
            domain.RelatedDocCode = dto.RelatedDocCode;
            domain.SpecialRequestCode = dto.SpecialRequestCode;
            domain.Revision = dto.Revision;
            domain.PaymenttermID = dto.PaymenttermID;
            domain.ShipmentTermcode = dto.ShipmentTermcode;
            domain.PaymentMethodCode = dto.PaymentMethodCode;
            domain.ShipmentMethodCode = dto.ShipmentMethodCode;
            domain.StartDate = dto.StartDate;
            domain.EndDate = dto.EndDate;
            domain.RequestDate = dto.RequestDate;
            domain.DeliveryDate = dto.DeliveryDate;
            domain.PricingDate = dto.PricingDate;
            domain.ExchangeRate = dto.ExchangeRate;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.FillPriorityCode = dto.FillPriorityCode;
            domain.PriceProtectPolicyCode = dto.PriceProtectPolicyCode;
            domain.CreditStatus = dto.CreditStatus;
            domain.CreditCheckResult = dto.CreditCheckResult;
            domain.PrepayPercentage = dto.PrepayPercentage;
            domain.PrepayAmt = dto.PrepayAmt;
            domain.LocalPrepayAmt = dto.LocalPrepayAmt;
            domain.SubTotalAmt = dto.SubTotalAmt;
            domain.LocalSubTotalAmt = dto.LocalSubTotalAmt;
            domain.TotalAmount = dto.TotalAmount;
            domain.LocalTotalAmount = dto.LocalTotalAmount;
            domain.TotalDiscount = dto.TotalDiscount;
            domain.TotalDiscountAmt = dto.TotalDiscountAmt;
            domain.TotalTaxAmount = dto.TotalTaxAmount;
            domain.TotalWeight = dto.TotalWeight;
            domain.SalesDeptID = dto.SalesDeptID;
            domain.PurchaseDeptID = dto.PurchaseDeptID;
            domain.FromPortCode = dto.FromPortCode;
            domain.ToPortCode = dto.ToPortCode;
            domain.DeliverStorageAreaID = dto.DeliverStorageAreaID;
            domain.ReceiptStorageAreaID = dto.ReceiptStorageAreaID;
            domain.PrintNum = dto.PrintNum;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            domain.TFID = dto.TFID;

            // When CarrierID has no value the reference is set to null, which clears any carrier a
            // loaded order had. The optional order type and work groups behave the same way.
            domain.CarrierEntity = dto.CarrierID.HasValue ? new EntityManager().LoadById(dto.CarrierID.Value) : null;

            // Each reference is fetched through a new manager instance. This method therefore
            // issues up to eleven LoadById calls, or seven when all four optional ids are null.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);

            domain.SellerEntity = new EntityManager().LoadById(dto.SellerID);

            domain.ShipToEntity = new EntityManager().LoadById(dto.ShipToID);

            domain.PurchaseOrderType = dto.PurchaseOrderTypeID.HasValue
                ? new OrderTypeManager().LoadById(dto.PurchaseOrderTypeID.Value)
                : null;

            domain.SalesOrderType = new OrderTypeManager().LoadById(dto.SalesOrderTypeID);

            domain.PurchaseWorkGroup = dto.PurchaseWorkGroupID.HasValue
                ? new WorkGroupManager().LoadById(dto.PurchaseWorkGroupID.Value)
                : null;
            domain.SalesWorkGroup = dto.SalesWorkGroupID.HasValue
                ? new WorkGroupManager().LoadById(dto.SalesWorkGroupID.Value)
                : null;
            // The entity gets no scalar copy of PurchaseAgentID; the id travels only through this
            // reference, matching how the DTO side reads PurchaseAgent.Id.
            domain.PurchaseAgent = new ContactManager().LoadById(dto.PurchaseAgentID);
            domain.BuyerEntity = new EntityManager().LoadById(dto.BuyerID);

            // SalesRep is loaded from the same SalesRepID that was copied as a scalar above,
            // mirroring the BuyerID and BuyerEntity pair.
            domain.SalesRep = new ContactManager().LoadById(dto.SalesRepID);

            // The hook runs only after all references are resolved, so it would see a complete
            // entity.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
