/*
 * Maps offer lines between the OfferDetail business object and OfferDetailDTO. Domain-to-DTO
 * copies the quantity, price, discount, tax and amount fields as they are, and flattens the item,
 * offer and user references into IDs plus the item code and the standard item name. DTO-to-domain
 * uses a new line when Id is 0, or loads one with OfferDetailManager otherwise, then copies the
 * editable fields and reloads the item and offer by ID. The single-object overloads create the
 * target and delegate to the two-argument overloads, which finish with empty completion hooks.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.EC
{
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.EC;
    using TELRAVIK.Framework.Common.Collections;
    using System;
    using System.Linq;

    public class OfferDetailFactory
    {
        private static void OnConvertDomainToDTOCompleted(OfferDetail domain, OfferDetailDTO dto)
        {
        }
        private static void OnConvertDTOToDomainCompleted(OfferDetailDTO dto, OfferDetail domain)
        {
        }

        public static OfferDetailDTO ConvertDomainToDTO(OfferDetail domain)
        {
            if (domain == null) return null;
            OfferDetailDTO dto = new OfferDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Reassigning dto affects only this local copy. A null domain leaves the caller's DTO as
        /// it was, and a substitute DTO made for a null argument is discarded.
        /// </summary>
        public static void ConvertDomainToDTO(OfferDetail domain, OfferDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new OfferDetailDTO();
            }
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.DeliveryDate = domain.DeliveryDate;
            dto.LineNum = domain.LineNum;
            dto.Qty = domain.Qty;
            dto.UMCode = domain.UMCode;
            dto.ListPrice = domain.ListPrice;
            dto.UnitPrice = domain.UnitPrice;
            // Derived prices such as NetPrice, LineNetPrice and the local-currency amounts are
            // copied as stored; nothing here recalculates them from Qty, Discount or TaxRate.
            dto.NetPrice = domain.NetPrice;
            dto.Discount = domain.Discount;
            dto.DiscountAmt = domain.DiscountAmt;
            dto.LineNetPrice = domain.LineNetPrice;
            dto.LocalNetPrice = domain.LocalNetPrice;
            dto.LocalLineNetPrice = domain.LocalLineNetPrice;
            dto.TaxRate = domain.TaxRate;
            dto.PreTaxAmount = domain.PreTaxAmount;
            dto.PreTaxPrice = domain.PreTaxPrice;
            dto.TaxAmount = domain.TaxAmount;
            dto.Amount = domain.Amount;
            dto.LocalAmount = domain.LocalAmount;
            dto.LineStatus = domain.LineStatus;
            dto.Factor = domain.Factor;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // UpdatedUser, CreatedUser, Item, Offer and Item.StdItem must all be non-null, because
            // none of them is checked before its members are read.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.ItemID = domain.Item.Id;
            dto.OfferID = domain.Offer.Id;
            dto.ItemCode = domain.Item.ItemCode;
            // ItemName is taken from the standard item linked to the item, not from the item
            // itself.
            dto.ItemName = domain.Item.StdItem.ItemName;

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<OfferDetailDTO> ConvertDomainToDTO(ZENSANIAList<OfferDetail> lstDomain)
        {
            // Null entries pass through as null via the single-object overload, and the total
            // record count is carried over unchanged.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<OfferDetailDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static OfferDetail ConvertDTOToDomain(OfferDetailDTO dto)
        {
            if (dto == null) return null;
            // An Id of 0 gives a fresh object; any other Id is passed to
            // OfferDetailManager.LoadById. Fields not copied in the overload below keep whatever
            // the loaded object held.
            OfferDetail domain = dto.Id.Equals(0) ? new OfferDetail() : new OfferDetailManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(OfferDetailDTO dto, OfferDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new OfferDetail() : new OfferDetailManager().LoadById(dto.Id);
            }
            // StdItemID is copied as a plain value, while Item is loaded from ItemID, so the two
            // are set independently.
            domain.StdItemID = dto.StdItemID;
            domain.DeliveryDate = dto.DeliveryDate;
            domain.LineNum = dto.LineNum;
            domain.Qty = dto.Qty;
            domain.UMCode = dto.UMCode;
            domain.ListPrice = dto.ListPrice;
            domain.UnitPrice = dto.UnitPrice;
            domain.NetPrice = dto.NetPrice;
            domain.Discount = dto.Discount;
            domain.DiscountAmt = dto.DiscountAmt;
            domain.LineNetPrice = dto.LineNetPrice;
            domain.LocalNetPrice = dto.LocalNetPrice;
            domain.LocalLineNetPrice = dto.LocalLineNetPrice;
            domain.TaxRate = dto.TaxRate;
            domain.PreTaxAmount = dto.PreTaxAmount;
            domain.PreTaxPrice = dto.PreTaxPrice;
            domain.TaxAmount = dto.TaxAmount;
            domain.Amount = dto.Amount;
            domain.LocalAmount = dto.LocalAmount;
            domain.LineStatus = dto.LineStatus;
            domain.Factor = dto.Factor;
            // Item and Offer are looked up by ID through new manager instances on every call.
            // ItemCode and ItemName from the DTO are not written back.
            domain.Item = new ItemManager().LoadById(dto.ItemID);
            domain.Offer = new OfferManager().LoadById(dto.OfferID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
