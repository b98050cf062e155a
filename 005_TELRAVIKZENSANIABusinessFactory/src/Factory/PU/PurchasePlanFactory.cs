/*
 * Copies data both ways between PurchasePlan domain objects and PurchasePlanDTO transfer objects,
 * resolving several related records along the way. Domain-to-DTO first flattens references to Ids,
 * using nullable Ids for optional links. It then runs a completion hook that adds display values:
 * seller, item, work-group, agent and PR names or codes, plus item attributes. DTO-to-domain
 * creates a new plan for Id 0 or loads the stored one, copies the editable fields and reloads each
 * referenced object by Id through its manager. The hook reads the same references the field copy
 * has already dereferenced, so it must run after that copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PurchasePlanFactory
    {
		#region Convert Entity methods
        /// <summary>
        /// Runs only after the field copy in ConvertDomainToDTO. Item, StdItem, PR and PRDetail
        /// have therefore already been dereferenced there, and the unguarded reads of them below
        /// cannot be the first to meet a null.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(PurchasePlan domain, PurchasePlanDTO dto)
        {
            #region 使用名称代替Id
            // A missing seller gives an empty name rather than null.
            if (domain.SellerEntity == null)
                dto.SellerName = "";
            else
                dto.SellerName = domain.SellerEntity.EntityName;

           dto.ItemName = domain.StdItem.ItemName;
            dto.ItemCode = domain.Item.ItemCode;
           
            if (domain.WorkGroup == null)
                dto.WorkGroup = "";
            else
                dto.WorkGroup = domain.WorkGroup.WorkGroupName;
            // The agent is stored only as an Id, so its name costs an extra ContactManager lookup.
            // If the Id has no value or no contact is found, PurchaseAgent keeps its prior DTO
            // value.
            if (domain.PurchaseAgentID.HasValue)
            {
                ContactManager contactMgr = new ContactManager();
                var pContact = contactMgr.GetById(domain.PurchaseAgentID.Value);
                if (pContact != null)
                {
                    dto.PurchaseAgent = pContact.ContactName;
                }
            }
            // Any exception while reading the item's attribute record sets both attributes to
            // empty strings, so a missing BAItemAttr does not stop the conversion.
            try
            {
                dto.Attr1 = domain.Item.BAItemAttr.Attr1;
                dto.Attr2 = domain.Item.BAItemAttr.Attr2;
            }
            catch (Exception)
            {
                dto.Attr1 = "";
                dto.Attr2 = "";
            }

            dto.PRCode = domain.PR.PRCode; 
            // The PR currency comes from the linked PR detail line, separate from the plan's own
            // CurrencyCode copied earlier.
            dto.PRCurrencyCode = domain.PRDetail.CurrencyCode;
            #endregion
        }

        private static void OnConvertDTOToDomainCompleted(PurchasePlanDTO dto, PurchasePlan domain)
        {
           

        }
        /// <summary>
        /// Returns null for a null domain object; otherwise it fills a new DTO through the overload
        /// below, which also runs the display-name hook.
        /// </summary>
        public static PurchasePlanDTO ConvertDomainToDTO(PurchasePlan domain)
        {
			if (domain == null)
				return null;
            PurchasePlanDTO dto = new PurchasePlanDTO();
            PurchasePlanFactory.ConvertDomainToDTO(domain, dto);
			return dto;
        }
        public static void ConvertDomainToDTO(PurchasePlan domain, PurchasePlanDTO dto)
        {
			if (domain == null)
			{
                dto = null;
				return;
			}

			if (dto == null)
                dto = new PurchasePlanDTO();
			 		 
						
						dto.Id = domain.Id;
							 													dto.OrderID = domain.OrderID;
							 													dto.UMCode = domain.UMCode;
							 													dto.RequestQty = domain.RequestQty;
							 													dto.BaseRequestQty = domain.BaseRequestQty;
							 													dto.RequestDate = domain.RequestDate;
							 													dto.OrderQty = domain.OrderQty;
							 													dto.ReceiveQty = domain.ReceiveQty;
							 													dto.CurrencyCode = domain.CurrencyCode;
							 													dto.ExchangeRate = domain.ExchangeRate;
							 													dto.SuggestedPrice = domain.SuggestedPrice;
							 													dto.Price = domain.Price;
							 													dto.LocalPrice = domain.LocalPrice;
							 													dto.PurchaseAgentID = domain.PurchaseAgentID;
							 													dto.Comments = domain.Comments;
							 													dto.LineStatus = domain.LineStatus;
							 							// UpdatedUser and CreatedUser are read without null
							 							// checks, so both must be set on the domain object.
							 							dto.UpdatedUserID = domain.UpdatedUser.Id;
							 							dto.CreatedUserID = domain.CreatedUser.Id;
							 													dto.CreatedDate = domain.CreatedDate;
							 													dto.UpdatedDate = domain.UpdatedDate;
							 // Optional links become null Ids when absent. For example, no
							 // BuyerEntity gives BuyerID null, and a buyer with Id 8 gives BuyerID
							 // 8.
							 dto.BuyerID =  (domain.BuyerEntity != null)?(int?)(domain.BuyerEntity.Id):null;
							 dto.EntityID =  (domain.Entity != null)?(int?)(domain.Entity.Id):null;
							 dto.SellerID =  (domain.SellerEntity != null)?(int?)(domain.SellerEntity.Id):null;
							 													// Item, StdItem, PR and PRDetail are treated as
							 													// required and dereferenced directly; a plan missing
							 													// any of them throws here.
							 													dto.ItemID = domain.Item.Id;
							 													dto.StdItemID = domain.StdItem.Id;
							 dto.WorkGroupID =  (domain.WorkGroup != null)?(int?)(domain.WorkGroup.Id):null;
							 													dto.PRID = domain.PR.Id;
							 													dto.PRDetailID = domain.PRDetail.Id;
							 dto.SourcePlanID =  (domain.SourcePlanPurchasePlan != null)?(int?)(domain.SourcePlanPurchasePlan.Id):null;
							 dto.OrderDetailID =  (domain.OrderDetail != null)?(int?)(domain.OrderDetail.Id):null;
			 

            PurchasePlanFactory.OnConvertDomainToDTOCompleted(domain, dto);
        }
        
        /// <summary>
        /// Each plan goes through the full one-argument conversion, including the hook's agent
        /// lookup, so a list of n plans with agents makes n contact queries. TotalRecordCount is
        /// copied from the source list.
        /// </summary>
        public static ZENSANIAList<PurchasePlanDTO> ConvertDomainToDTO(ZENSANIAList<PurchasePlan> lstDomain)
        {
            List<PurchasePlanDTO> lst = lstDomain.Items.Select(p => PurchasePlanFactory.ConvertDomainToDTO(p)).ToList();
            ZENSANIAList<PurchasePlanDTO> result = new ZENSANIAList<PurchasePlanDTO>(lst)
            {
                TotalRecordCount = lstDomain.TotalRecordCount,
            };
            return result;
        }        
        
        public static PurchasePlan ConvertDTOToDomain(PurchasePlanDTO dto)
        {
			if (dto == null)
				return null;

            // Id 0 creates a new plan. Any other Id loads the stored plan, so fields not written
            // below keep their stored values.
            PurchasePlan domain = dto.Id.Equals(0) ? new PurchasePlan() : new PurchasePlanManager().LoadById(dto.Id);

            PurchasePlanFactory.ConvertDTOToDomain(dto, domain);
			return domain;
        }

        public static void ConvertDTOToDomain(PurchasePlanDTO dto, PurchasePlan domain)
        {
			if (dto == null)
			{
                domain = null;
				return;
			}

			// Id is never assigned; identity comes only from how the object was created or loaded.
			if (domain == null)
                domain = dto.Id.Equals(0) ? new PurchasePlan() : new PurchasePlanManager().LoadById(dto.Id);                        
						 													domain.OrderID = dto.OrderID;
							 													domain.UMCode = dto.UMCode;
							 													domain.RequestQty = dto.RequestQty;
							 													domain.BaseRequestQty = dto.BaseRequestQty;
							 													domain.RequestDate = dto.RequestDate;
							 													domain.OrderQty = dto.OrderQty;
							 													domain.ReceiveQty = dto.ReceiveQty;
							 													domain.CurrencyCode = dto.CurrencyCode;
							 													domain.ExchangeRate = dto.ExchangeRate;
							 													domain.SuggestedPrice = dto.SuggestedPrice;
							 													domain.Price = dto.Price;
							 													domain.LocalPrice = dto.LocalPrice;
							 													domain.PurchaseAgentID = dto.PurchaseAgentID;
							 													domain.Comments = dto.Comments;
							 													domain.LineStatus = dto.LineStatus;
			 // Each nullable Id maps to a loaded object or to null. For example, SellerID null
			 // clears SellerEntity, while SellerID 7 loads entity 7.
			 domain.BuyerEntity =  dto.BuyerID.HasValue ? new EntityManager().LoadById(dto.BuyerID.Value) : null;
			 domain.Entity =  dto.EntityID.HasValue ? new EntityManager().LoadById(dto.EntityID.Value) : null;
			 domain.SellerEntity =  dto.SellerID.HasValue ? new EntityManager().LoadById(dto.SellerID.Value) : null;
							 							// Required links are loaded unconditionally from the
							 							// non-nullable Ids, one manager call each.
							 							domain.Item = new ItemManager().LoadById(dto.ItemID);
							 							domain.StdItem = new StdItemManager().LoadById(dto.StdItemID);
			 domain.WorkGroup =  dto.WorkGroupID.HasValue ? new WorkGroupManager().LoadById(dto.WorkGroupID.Value) : null;
							 							domain.PR = new PRManager().LoadById(dto.PRID);
							 							domain.PRDetail = new PRDetailManager().LoadById(dto.PRDetailID);
			 // The source plan is another PurchasePlan, loaded through the same manager as the
			 // plan being filled.
			 domain.SourcePlanPurchasePlan =  dto.SourcePlanID.HasValue ? new PurchasePlanManager().LoadById(dto.SourcePlanID.Value) : null;
			 domain.OrderDetail =  dto.OrderDetailID.HasValue ? new OrderDetailManager().LoadById(dto.OrderDetailID.Value) : null;
			 
            // Created and updated users and dates are not copied from the DTO. Display fields
            // filled by the domain-to-DTO hook, such as SellerName or PRCode, are also ignored on
            // this path.
            PurchasePlanFactory.OnConvertDTOToDomainCompleted(dto, domain);
        }
        #endregion
    }
}
