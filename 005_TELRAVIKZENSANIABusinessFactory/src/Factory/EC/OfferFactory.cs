/*
 * Maps offers between the Offer business object and OfferDTO. Domain-to-DTO copies the header
 * fields as they are and flattens the user and party references into IDs, plus the creator's user
 * name and the seller's entity name. DTO-to-domain starts from a new offer when Id is 0, or from
 * one loaded by OfferManager otherwise, then copies the editable fields and reloads each party
 * through EntityManager. The carrier is the only optional party: it becomes a nullable ID and maps
 * back to a null entity. The single-object overloads create the target and delegate to the
 * two-argument overloads, which end with empty completion hooks.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.EC
{
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.EC;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.Configuration;
    using System;
    using System.Linq;

    public class OfferFactory
    {
        private static void OnConvertDomainToDTOCompleted(Offer domain, OfferDTO dto)
        {
        }
        private static void OnConvertDTOToDomainCompleted(OfferDTO dto, Offer domain)
        {
        }

        public static OfferDTO ConvertDomainToDTO(Offer domain)
        {
            if (domain == null) return null;
            OfferDTO dto = new OfferDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Reassigning dto changes only the local parameter. A null domain leaves the caller's DTO
        /// untouched, and a DTO created here for a null argument is filled but never returned.
        /// </summary>
        public static void ConvertDomainToDTO(Offer domain, OfferDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new OfferDTO();
            }
            dto.Id = domain.Id;
            dto.OfferType = domain.OfferType;
            dto.OfferCode = domain.OfferCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.ReferenceNo = domain.ReferenceNo;
            dto.Revision = domain.Revision;
            // The original and source offer IDs and codes are plain copied values; no offer is
            // loaded or checked for them here.
            dto.OriginalOfferID = domain.OriginalOfferID;
            dto.OriginalOfferCode = domain.OriginalOfferCode;
            dto.SourceOfferID = domain.SourceOfferID;
            dto.SourceOfferCode = domain.SourceOfferCode;
            dto.IsPublic = domain.IsPublic;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.ExchangeRate = domain.ExchangeRate;
            dto.PaymentTermID = domain.PaymentTermID;
            dto.ShipmentTermCode = domain.ShipmentTermCode;
            dto.PaymentMethodCode = domain.PaymentMethodCode;
            dto.ShipmentMethodCode = domain.ShipmentMethodCode;
            dto.FromPortCode = domain.FromPortCode;
            dto.ToPortCode = domain.ToPortCode;
            dto.StartDate = domain.StartDate;
            dto.ExpireDate = domain.ExpireDate;
            dto.RespondDate = domain.RespondDate;
            dto.RequestDate = domain.RequestDate;
            dto.DeliveryDate = domain.DeliveryDate;
            // The work groups, sales rep and purchase agent are carried as IDs only, unlike the
            // party entities further down.
            dto.PurchaseWorkGroupID = domain.PurchaseWorkGroupID;
            dto.SalesWorkGroupID = domain.SalesWorkGroupID;
            dto.SalesRepID = domain.SalesRepID;
            dto.PurchaseAgentID = domain.PurchaseAgentID;
            // Totals and discounts are copied as stored; nothing here sums them from the offer
            // lines.
            dto.TotalAmount = domain.TotalAmount;
            dto.LocalTotalAmount = domain.LocalTotalAmount;
            dto.TotalDiscount = domain.TotalDiscount;
            dto.TotalDiscountAmt = domain.TotalDiscountAmt;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // Every reference except CarrierEntity is read without a null check, so the users and
            // the bill-to, buyer, entity, seller, ship-from and ship-to parties must all be
            // loaded.
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.BillToID = domain.BillToEntity.Id;
            dto.BuyerID = domain.BuyerEntity.Id;
            // The int? cast lets the conditional yield null. For example, a carrier with Id 12
            // gives CarrierID 12, and no carrier gives null.
            dto.CarrierID = domain.CarrierEntity !=null ? (int?)domain.CarrierEntity.Id : null;
            dto.EntityID = domain.Entity.Id;
            dto.SellerID = domain.SellerEntity.Id;
            dto.ShipFromID = domain.ShipFromEntity.Id;
            dto.ShipToID = domain.ShipToEntity.Id;
            // UserName comes from the creator, not the updater, and EntityName comes from the
            // seller, not from Entity.
            dto.UserName = domain.CreatedUser.UserName;
            dto.EntityName = domain.SellerEntity.EntityName;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<OfferDTO> ConvertDomainToDTO(ZENSANIAList<Offer> lstDomain)
        {
            // Null items map to null entries through the single-object overload, and
            // TotalRecordCount is carried over rather than recounted.
            var lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            return new ZENSANIAList<OfferDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static Offer ConvertDTOToDomain(OfferDTO dto)
        {
            if (dto == null) return null;
            // An Id of 0 gives a new Offer; any other Id is passed to OfferManager.LoadById.
            // Fields not copied in the overload below keep the loaded object's values.
            Offer domain = dto.Id.Equals(0) ? new Offer() : new OfferManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(OfferDTO dto, Offer domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new Offer() : new OfferManager().LoadById(dto.Id);
            }
            // Id, the audit dates, the user IDs, UserName and EntityName are not written back to
            // the domain object.
            domain.OfferType = dto.OfferType;
            domain.OfferCode = dto.OfferCode;
            domain.DocumentDate = dto.DocumentDate;
            domain.ReferenceNo = dto.ReferenceNo;
            domain.Revision = dto.Revision;
            domain.OriginalOfferID = dto.OriginalOfferID;
            domain.OriginalOfferCode = dto.OriginalOfferCode;
            domain.SourceOfferID = dto.SourceOfferID;
            domain.SourceOfferCode = dto.SourceOfferCode;
            domain.IsPublic = dto.IsPublic;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.ExchangeRate = dto.ExchangeRate;
            domain.PaymentTermID = dto.PaymentTermID;
            domain.ShipmentTermCode = dto.ShipmentTermCode;
            domain.PaymentMethodCode = dto.PaymentMethodCode;
            domain.ShipmentMethodCode = dto.ShipmentMethodCode;
            domain.FromPortCode = dto.FromPortCode;
            domain.ToPortCode = dto.ToPortCode;
            domain.StartDate = dto.StartDate;
            domain.ExpireDate = dto.ExpireDate;
            domain.RespondDate = dto.RespondDate;
            domain.RequestDate = dto.RequestDate;
            domain.DeliveryDate = dto.DeliveryDate;
            domain.PurchaseWorkGroupID = dto.PurchaseWorkGroupID;
            domain.SalesWorkGroupID = dto.SalesWorkGroupID;
            domain.SalesRepID = dto.SalesRepID;
            domain.PurchaseAgentID = dto.PurchaseAgentID;
            domain.TotalAmount = dto.TotalAmount;
            domain.LocalTotalAmount = dto.LocalTotalAmount;
            domain.TotalDiscount = dto.TotalDiscount;
            domain.TotalDiscountAmt = dto.TotalDiscountAmt;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            // Each party is reloaded by ID through its own EntityManager instance, so one
            // conversion makes up to seven loads.
            domain.BillToEntity = new EntityManager().LoadById(dto.BillToID);
            domain.BuyerEntity = new EntityManager().LoadById(dto.BuyerID);
            // A null CarrierID clears the carrier instead of loading an entity.
            domain.CarrierEntity = dto.CarrierID.HasValue ? new EntityManager().LoadById(dto.CarrierID.Value) : null;
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.SellerEntity = new EntityManager().LoadById(dto.SellerID);
            domain.ShipFromEntity = new EntityManager().LoadById(dto.ShipFromID);
            domain.ShipToEntity = new EntityManager().LoadById(dto.ShipToID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
