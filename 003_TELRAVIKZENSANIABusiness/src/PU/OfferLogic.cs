/*
 * Static business operations for offers and their detail lines; each call creates its own manager
 * objects. Listing projects offers into DTOs through a filtered, paged search. Reading returns one
 * offer together with its highest line number, and detail lines are read page by page, filtered on
 * the parent offer. Saving converts the DTO, may generate a code, stores the header and then
 * applies deleted, updated and created details. Status rules: only drafts are deleted, approval
 * turns into Started inside the offer's date window, and only approved or started offers close.
 */
using System;
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataTransferObjects.EC;
using TELRAVIK.ZENSANIA.DataAccess.EC.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.EC.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.EC;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.Framework.Common.Lookups;
using System.Linq.Expressions;
using System.Threading;


namespace TELRAVIK.ZENSANIA.Business.PU
{
    public class OfferLogic
    {
        public static ZENSANIAList<OfferDTO> GetOfferList(PagingOptions pagingOption, List<Filter> filters)
        {
            OfferManager manager = new OfferManager();
            // The projection reads EntityName and UserName through the SellerEntity and
            // CreatedUser relations, so the list carries display names rather than their keys.
            ZENSANIAList<OfferDTO> list = manager.Search<OfferDTO>(
            filters, pagingOption,
            p => new OfferDTO
            {
                Id = p.Id,
                OfferCode = p.OfferCode,
                EntityName = p.SellerEntity.EntityName,
                DocumentDate = p.DocumentDate, 
                StartDate = p.StartDate,
                ExpireDate = p.ExpireDate,
                Comments = p.Comments,
                CreatedDate = p.CreatedDate,
                UserName = p.CreatedUser.UserName,
                Status = p.Status
            }
            );

            return list;
        }


        public static void DeleteOffer(List<int> ids)
        {
            OfferManager Manager = new OfferManager();
            // Ids whose offer is not in Draft status are skipped without any signal, so callers
            // cannot tell which ids were actually removed.
            foreach (int id in ids)
            {
                var ex = new Offer();
                ex = Manager.GetById(id);
                if (ex.Status == (int)StatusValues.Draft)
                {
                    Manager.Delete(id);
                }
            }
        }
        public static int SaveOffer(OfferDTO offerDTO, ZENSANIARecords<OfferDetailDTO> details)
        {
            OfferManager manager = new OfferManager();
            var entity = OfferFactory.ConvertDTOToDomain(offerDTO);

            // A code is generated only for a new offer (Id 0) flagged "Y"; in every other case the
            // code converted from the DTO is kept. Generation is scoped by the entity id and the
            // current UI culture name.
            if (offerDTO.Id == 0 && offerDTO.isAuto.Equals("Y"))
            {
                entity.OfferCode = UtilityLogic.GenerateFlexCode(
                                    "EC_Offer",
                                    "OfferCode",
                                    offerDTO.EntityID,
                                    System.Threading.Thread.CurrentThread.CurrentUICulture.Name,string.Empty);
            }

            // The header is saved before any detail so that the detail rows below can reference
            // it.
            manager.SaveOrUpdate(entity);

            if (details != null)
            {
                OfferDetailManager detailmanager = new OfferDetailManager();
                // Deletions are applied before updates and creations.
                if (details.Deleted.Count > 0)
                {
                    foreach (OfferDetailDTO dto in details.Deleted)
                    {
                        var entitydetail = OfferDetailFactory.ConvertDTOToDomain(dto);
                        detailmanager.Delete(entitydetail);
                    }
                }
                foreach (OfferDetailDTO dto in details.Updated)
                {
                    var entitydetail = OfferDetailFactory.ConvertDTOToDomain(dto);
                    // Each updated or created line is linked to the parent in both directions: its
                    // Offer reference and the parent's OfferDetails collection.
                    entitydetail.Offer = entity;
                    entity.OfferDetails.Add(entitydetail);
                    detailmanager.SaveOrUpdate(entitydetail);
                }

                foreach (OfferDetailDTO dto in details.Created)
                {
                    var entitydetail = OfferDetailFactory.ConvertDTOToDomain(dto);
                    entitydetail.Offer = entity;
                    entity.OfferDetails.Add(entitydetail);
                    detailmanager.SaveOrUpdate(entitydetail);
                }
            }

            // The id is read after the save, so for a new offer it is the value the save produced.
            return entity.Id;
        }

        public static OfferDTO GetOfferById(int offerId)
        {
            OfferManager manager = new OfferManager();
            var entity = manager.GetById(offerId);
            OfferDTO offerDTO = OfferFactory.ConvertDomainToDTO(entity);
            // The highest existing line number is carried on the DTO alongside the header fields.
            int maxLineNo =manager.GetMaxLineNumberById(offerId);
            offerDTO.MaxLineNo = maxLineNo;
            return offerDTO;
        }

        public static ZENSANIAList<OfferDetailDTO> GetOfferDetailsById(int offerId, PagingOptions pagingOption)
        {
            OfferDetailManager manager = new OfferDetailManager();

            // Detail lines are restricted to this offer through an equality filter on the Offer.Id
            // path, and paging is applied to that filtered set.
            ZENSANIAList<OfferDetailDTO> list = OfferDetailFactory.ConvertDomainToDTO(
                manager.GetByCriteria(pagingOption, Filter.Equal("Offer.Id", offerId)));
            return list;
        }
        /// <summary>
        /// Update offer Status
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="statusValues"></param>
        public static void UpdateOfferStatus(int documentId, StatusValues statusValues)
        {
            OfferManager mgr = new OfferManager();
            Offer posting = mgr.LoadById(documentId);
            // An approval becomes Started when today falls within the start and expiry dates, both
            // ends inclusive. Example: today the 10th, start the 5th, expiry the 20th gives
            // Started. Today the 21st leaves it Approved.
            if (statusValues == StatusValues.Approved)
            {
                DateTime currentDate = DateTime.Today;
                DateTime startDate = Convert.ToDateTime(posting.StartDate);
                DateTime expireDate = Convert.ToDateTime(posting.ExpireDate);
                if (currentDate.CompareTo(startDate) >= 0 && currentDate.CompareTo(expireDate) <= 0)
                {
                    statusValues = StatusValues.Started;
                }                
            }
            // Every status other than Approved is stored exactly as passed in.
            posting.Status = (int)statusValues;
            mgr.Update(posting);
        }


        public static void CloseOffer(List<int> ids)
        {
            OfferManager Manager = new OfferManager();
            foreach (int id in ids)
            {
                var ex = Manager.LoadById(id);
                // Offers in any other status are left unchanged.
                if (ex.Status == (int)StatusValues.Approved || ex.Status == (int)StatusValues.Started)
                {
                    ex.Status = (int)StatusValues.Closed;
                    Manager.Update(ex);
                }
            }
        }

    }
}
