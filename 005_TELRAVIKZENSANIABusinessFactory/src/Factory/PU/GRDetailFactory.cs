/*
 * Converts goods-receipt detail lines between the GRDetail domain object and GRDetailDTO, in both
 * directions and for paged lists. The value-returning overloads create the target and hand it to
 * the fill-in-place overloads, so each direction has one field list. Domain-to-DTO copies the
 * scalar fields and reduces the created and updated users, the item and the GR header to their
 * Ids. DTO-to-domain works the other way: it reloads the item and header by Id through their
 * managers. An Id of 0 marks a new line; any other Id loads the stored line before the DTO values
 * overwrite it.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class GRDetailFactory
    {
        /// <summary>
        /// Hook that runs after the DTO is filled. Its body is empty, so anything added here would
        /// apply to every domain-to-DTO conversion of a detail line.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail domain, TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO dto)
        {
        }

        /// <summary>
        /// Hook that runs after the domain object is filled. Like its counterpart, it has an empty
        /// body.
        /// </summary>
        private static void OnConvertDTOToDomainCompleted(TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO dto, TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail domain)
        {
        }

        /// <summary>
        /// Summary for ConvertDomainToDTO
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail domain)
        {
            //check and return if null
            if (domain == null)
            {
                // A null domain object gives a null DTO rather than an empty one, so callers must
                // check the result.
                return null;
            }

            TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO dto = new TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO();
            // The fresh DTO is filled in place by the two-argument overload, so both entry points
            // copy exactly the same fields.
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail domain, TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO dto)
        {
            //check and return if null
            if (domain == null)
            {
                dto = null;
                return;
            }

            //check if dto is null and create a new object
            if (dto == null)
            {
                dto = new TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO();
            }

            // Scalar fields are copied one to one, with no conversion or rounding of prices,
            // quantities or tax amounts.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.DeliveryDetailID = domain.DeliveryDetailID;
            dto.NeedInspection = domain.NeedInspection;
            dto.OrderID = domain.OrderID;
            dto.OrderCode = domain.OrderCode;
            dto.OrderDetailID = domain.OrderDetailID;
            dto.PUOrderTypeID = domain.PUOrderTypeID;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.LineNum = domain.LineNum;
            dto.IsLotControl = domain.IsLotControl;
            dto.LotNo = domain.LotNo;
            dto.UMCode = domain.UMCode;
            dto.Factor = domain.Factor;
            dto.OrderPrice = domain.OrderPrice;
            dto.Price = domain.Price;
            dto.LocalPrice = domain.LocalPrice;
            dto.QtyOrdered = domain.QtyOrdered;
            dto.QtyShipped = domain.QtyShipped;
            dto.QtyReceived = domain.QtyReceived;
            dto.QtyAccepted = domain.QtyAccepted;
            dto.QtyRejected = domain.QtyRejected;
            dto.QtyBilled = domain.QtyBilled;
            dto.BaseAcceptedQty = domain.BaseAcceptedQty;
            dto.ComplaintReasonCode = domain.ComplaintReasonCode;
            dto.TaxRate = domain.TaxRate;
            dto.PretaxPrice = domain.PretaxPrice;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.TaxAmount = domain.TaxAmount;
            dto.Amount = domain.Amount;
            dto.LocalAmount = domain.LocalAmount;
            dto.Comments = domain.Comments;
            dto.LineStatus = domain.LineStatus;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // CreatedUser, UpdatedUser, Item and GR are dereferenced without null checks, so all
            // four must be set on the domain object before it is converted.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.ItemID = domain.Item.Id;
            dto.GRID = domain.GR.Id;

            // Called last so the hook sees a DTO with every field already set.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO> ConvertDomainToDTO(ZENSANIAList<TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail> lstDomain)
        {
            // Each element goes through the single-object overload, so a null element becomes a
            // null entry. lstDomain and its Items must not be null.
            List<TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO>();
            // TotalRecordCount is copied from the source list so paging totals survive. For
            // example, a page of 20 lines out of 135 stored records still reports 135.
            return new ZENSANIAList<TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Summary for ConvertDTOToDomain
        /// </summary>
        public static TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO dto)
        {
            //check and return if null
            if (dto == null)
            {
                return null;
            }

            // Id 0 means the line is not yet stored, so a new GRDetail is created. Any other Id,
            // for example 42, loads record 42 through GRDetailManager, so the DTO values overwrite
            // the stored state rather than replace the object.
            TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail domain = dto.Id == 0 ? new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail() : new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.GRDetailManager().LoadById(dto.Id);

            // The chosen object is filled in place by the two-argument overload.
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(TELRAVIK.ZENSANIA.DataTransferObjects.PU.GRDetailDTO dto, TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail domain)
        {
            //check and return if null
            if (dto == null)
            {
                domain = null;
                return;
            }

            //check if domain is null and create a new object
            if (domain == null)
            {
                domain = dto.Id == 0 ? new TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects.GRDetail() : new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.GRDetailManager().LoadById(dto.Id);
            }

            // Id and the created and updated dates and users are not taken from the DTO. They keep
            // whatever the new or loaded object already holds.
            domain.StdItemID = dto.StdItemID;
            domain.DeliveryDetailID = dto.DeliveryDetailID;
            domain.NeedInspection = dto.NeedInspection;
            domain.OrderID = dto.OrderID;
            domain.OrderCode = dto.OrderCode;
            domain.OrderDetailID = dto.OrderDetailID;
            domain.PUOrderTypeID = dto.PUOrderTypeID;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.LineNum = dto.LineNum;
            domain.IsLotControl = dto.IsLotControl;
            domain.LotNo = dto.LotNo;
            domain.UMCode = dto.UMCode;
            domain.Factor = dto.Factor;
            domain.OrderPrice = dto.OrderPrice;
            domain.Price = dto.Price;
            domain.LocalPrice = dto.LocalPrice;
            domain.QtyOrdered = dto.QtyOrdered;
            domain.QtyShipped = dto.QtyShipped;
            domain.QtyReceived = dto.QtyReceived;
            domain.QtyAccepted = dto.QtyAccepted;
            domain.QtyRejected = dto.QtyRejected;
            domain.QtyBilled = dto.QtyBilled;
            domain.BaseAcceptedQty = dto.BaseAcceptedQty;
            domain.ComplaintReasonCode = dto.ComplaintReasonCode;
            domain.TaxRate = dto.TaxRate;
            domain.PretaxPrice = dto.PretaxPrice;
            domain.PretaxAmount = dto.PretaxAmount;
            domain.TaxAmount = dto.TaxAmount;
            domain.Amount = dto.Amount;
            domain.LocalAmount = dto.LocalAmount;
            domain.Comments = dto.Comments;
            domain.LineStatus = dto.LineStatus;
            // Related objects are not built from the DTO. They are looked up by Id through their
            // own managers, one lookup per relation on every call.
            domain.Item = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager().LoadById(dto.ItemID);
            domain.GR = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.GRManager().LoadById(dto.GRID);

            // Runs after every field and relation is assigned.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
