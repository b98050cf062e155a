/*
 * Copies data both ways between PurchaseHistory domain objects and PurchaseHistoryDTO transfer
 * objects. Most related records (seller, buyer, item, order, addresses, terms) are stored on both
 * sides as plain ID or code fields and are copied as values. Only the created user, updated user
 * and owning entity are object references. These are flattened to Ids in one direction, and only
 * the entity is resolved again on the way back. DTO-to-domain either creates a new object (Id 0)
 * or loads the existing one through PurchaseHistoryManager before overwriting fields. Each
 * direction ends in a completion hook; both hooks are empty here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PurchaseHistoryFactory
    {
		#region Convert Entity methods
        private static void OnConvertDomainToDTOCompleted(PurchaseHistory domain, PurchaseHistoryDTO dto)
        {
           
            
        }

        private static void OnConvertDTOToDomainCompleted(PurchaseHistoryDTO dto, PurchaseHistory domain)
        {
           

        }
        /// <summary>
        /// Returns null for a null domain object; otherwise it fills a newly created DTO through
        /// the overload below and returns it.
        /// </summary>
        public static PurchaseHistoryDTO ConvertDomainToDTO(PurchaseHistory domain)
        {
			if (domain == null)
				return null;
            PurchaseHistoryDTO dto = new PurchaseHistoryDTO();
            PurchaseHistoryFactory.ConvertDomainToDTO(domain, dto);
			return dto;
        }
        /// <summary>
        /// Copies every field into a caller-supplied DTO. A null domain object leaves the DTO
        /// untouched.
        /// </summary>
        public static void ConvertDomainToDTO(PurchaseHistory domain, PurchaseHistoryDTO dto)
        {
			if (domain == null)
			{
                dto = null;
				return;
			}

			if (dto == null)
                dto = new PurchaseHistoryDTO();
			 		 
						
						// These assignments are direct value copies, so ID fields such as SellerID
						// or OrderID pass through as stored, without any lookup. Price, quantity,
						// tax and local-currency amounts are copied as they are; nothing here
						// recomputes one from another.
						dto.Id = domain.Id;
			 													dto.SellerID = domain.SellerID;
							 													dto.BuyerID = domain.BuyerID;
							 													dto.OrderTypeID = domain.OrderTypeID;
							 													dto.StdItemID = domain.StdItemID;
							 													dto.ItemID = domain.ItemID;
							 													dto.RelatedDocType = domain.RelatedDocType;
							 													dto.RelatedDocCode = domain.RelatedDocCode;
							 													dto.RelatedDocID = domain.RelatedDocID;
							 													dto.RelatedDocDetailID = domain.RelatedDocDetailID;
							 													dto.DocDate = domain.DocDate;
							 													dto.PostDate = domain.PostDate;
							 													dto.BillToID = domain.BillToID;
							 													dto.ShipFromID = domain.ShipFromID;
							 													dto.ShipToID = domain.ShipToID;
							 													dto.CarrierID = domain.CarrierID;
							 													dto.WorkGroupID = domain.WorkGroupID;
							 													dto.PurchaseAgentID = domain.PurchaseAgentID;
							 													dto.PaymentTermID = domain.PaymentTermID;
							 													dto.ShipmentTermCode = domain.ShipmentTermCode;
							 													dto.ShipmentMethodCode = domain.ShipmentMethodCode;
							 													dto.PaymentMethodCode = domain.PaymentMethodCode;
							 													dto.OrderID = domain.OrderID;
							 													dto.OrderCode = domain.OrderCode;
							 													dto.DeptID = domain.DeptID;
							 													dto.CurrencyCode = domain.CurrencyCode;
							 													dto.ExchangeRate = domain.ExchangeRate;
							 													dto.Price = domain.Price;
							 													dto.Qty = domain.Qty;
							 													dto.QtyInvoiced = domain.QtyInvoiced;
							 													dto.Amount = domain.Amount;
							 													dto.AmountInvoiced = domain.AmountInvoiced;
							 													dto.TaxAmount = domain.TaxAmount;
							 													dto.TaxRate = domain.TaxRate;
							 													dto.TaxAmountInvoiced = domain.TaxAmountInvoiced;
							 													dto.PretaxPrice = domain.PretaxPrice;
							 													dto.PretaxAmount = domain.PretaxAmount;
							 													dto.LocalPrice = domain.LocalPrice;
							 													dto.LocalAmount = domain.LocalAmount;
							 													dto.LocalAmountInvoiced = domain.LocalAmountInvoiced;
							 													dto.CreatedDate = domain.CreatedDate;
							 													dto.UpdatedDate = domain.UpdatedDate;
							 							// CreatedUser, UpdatedUser and Entity are
							 							// dereferenced without null checks, so a history row
							 							// missing any of them throws here rather than
							 							// yielding a partial DTO.
							 							dto.CreatedUserID = domain.CreatedUser.Id;
							 							dto.UpdatedUserID = domain.UpdatedUser.Id;
							 							dto.EntityID = domain.Entity.Id;
			 

            PurchaseHistoryFactory.OnConvertDomainToDTOCompleted(domain, dto);
        }
        
        /// <summary>
        /// Maps each item through the one-argument overload, so null items stay null in the result.
        /// The wrapper keeps the source TotalRecordCount rather than the count of converted items.
        /// </summary>
        public static ZENSANIAList<PurchaseHistoryDTO> ConvertDomainToDTO(ZENSANIAList<PurchaseHistory> lstDomain)
        {
            List<PurchaseHistoryDTO> lst = lstDomain.Items.Select(p => PurchaseHistoryFactory.ConvertDomainToDTO(p)).ToList();
            ZENSANIAList<PurchaseHistoryDTO> result = new ZENSANIAList<PurchaseHistoryDTO>(lst)
            {
                TotalRecordCount = lstDomain.TotalRecordCount,
            };
            return result;
        }        
        
        /// <summary>
        /// Returns null for a null DTO. Otherwise it picks a target object: new when Id is 0,
        /// loaded from storage when it is not. It then applies the DTO's fields to it.
        /// </summary>
        public static PurchaseHistory ConvertDTOToDomain(PurchaseHistoryDTO dto)
        {
			if (dto == null)
				return null;

            // For example, a DTO with Id 0 produces a blank PurchaseHistory. A DTO with Id 230
            // loads record 230, so fields the DTO does not carry keep their stored values.
            PurchaseHistory domain = dto.Id.Equals(0) ? new PurchaseHistory() : new PurchaseHistoryManager().LoadById(dto.Id);

            PurchaseHistoryFactory.ConvertDTOToDomain(dto, domain);
			return domain;
        }

        public static void ConvertDTOToDomain(PurchaseHistoryDTO dto, PurchaseHistory domain)
        {
			if (dto == null)
			{
                domain = null;
				return;
			}

			if (domain == null)
                domain = dto.Id.Equals(0) ? new PurchaseHistory() : new PurchaseHistoryManager().LoadById(dto.Id);                        
						 													// Id is not assigned here; identity comes only from
						 													// creating or loading the object.
						 													domain.SellerID = dto.SellerID;
							 													domain.BuyerID = dto.BuyerID;
							 													domain.OrderTypeID = dto.OrderTypeID;
							 													domain.StdItemID = dto.StdItemID;
							 													domain.ItemID = dto.ItemID;
							 													domain.RelatedDocType = dto.RelatedDocType;
							 													domain.RelatedDocCode = dto.RelatedDocCode;
							 													domain.RelatedDocID = dto.RelatedDocID;
							 													domain.RelatedDocDetailID = dto.RelatedDocDetailID;
							 													domain.DocDate = dto.DocDate;
							 													domain.PostDate = dto.PostDate;
							 													domain.BillToID = dto.BillToID;
							 													domain.ShipFromID = dto.ShipFromID;
							 													domain.ShipToID = dto.ShipToID;
							 													domain.CarrierID = dto.CarrierID;
							 													domain.WorkGroupID = dto.WorkGroupID;
							 													domain.PurchaseAgentID = dto.PurchaseAgentID;
							 													domain.PaymentTermID = dto.PaymentTermID;
							 													domain.ShipmentTermCode = dto.ShipmentTermCode;
							 													domain.ShipmentMethodCode = dto.ShipmentMethodCode;
							 													domain.PaymentMethodCode = dto.PaymentMethodCode;
							 													domain.OrderID = dto.OrderID;
							 													domain.OrderCode = dto.OrderCode;
							 													domain.DeptID = dto.DeptID;
							 													domain.CurrencyCode = dto.CurrencyCode;
							 													domain.ExchangeRate = dto.ExchangeRate;
							 													domain.Price = dto.Price;
							 													domain.Qty = dto.Qty;
							 													domain.QtyInvoiced = dto.QtyInvoiced;
							 													domain.Amount = dto.Amount;
							 													domain.AmountInvoiced = dto.AmountInvoiced;
							 													domain.TaxAmount = dto.TaxAmount;
							 													domain.TaxRate = dto.TaxRate;
							 													domain.TaxAmountInvoiced = dto.TaxAmountInvoiced;
							 													domain.PretaxPrice = dto.PretaxPrice;
							 													domain.PretaxAmount = dto.PretaxAmount;
							 													domain.LocalPrice = dto.LocalPrice;
							 													domain.LocalAmount = dto.LocalAmount;
							 													// CreatedDate, UpdatedDate, CreatedUser and
							 													// UpdatedUser are not copied back from the DTO. An
							 													// existing record keeps the loaded values, and a new
							 													// one keeps whatever PurchaseHistory sets by
							 													// default.
							 													domain.LocalAmountInvoiced = dto.LocalAmountInvoiced;
							 							// The entity is the only reference resolved through
							 							// a manager on this path, costing one lookup per
							 							// conversion.
							 							domain.Entity = new EntityManager().LoadById(dto.EntityID);
			 
            PurchaseHistoryFactory.OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
