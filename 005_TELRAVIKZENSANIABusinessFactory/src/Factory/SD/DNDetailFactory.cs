/*
 * Converts DNDetail entities to DNDetailDTO objects and back, for single objects and lists. The
 * quantity, price, tax and status fields are copied directly. Going to the DTO, Item, StdItem, DN,
 * Order and OrderPlanDetail become Ids, and the last two may be null. Going back, each of those
 * references is loaded through its own manager. An existing detail is loaded first when the DTO Id
 * is non-zero. An empty hook runs after each single conversion.
 */
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;
using TELRAVIK.Framework.Common.Collections;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Configuration;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class DNDetailFactory
    {
        #region This Region is Extension Point for Developer// modify only if nessessary
        private static void OnConvertDomainToDTOCompleted(DNDetail domain, DNDetailDTO dto)
        {
        }
        private static void OnConvertDTOToDomainCompleted(DNDetailDTO dto, DNDetail domain)
        {
        }
        #endregion

        public static DNDetailDTO ConvertDomainToDTO(DNDetail domain)
        {
            if (domain == null) return null;
            var dto = new DNDetailDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// Fills the given DTO in place. A null entity returns before any field is touched.
        /// </summary>
        public static void ConvertDomainToDTO(DNDetail domain, DNDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new DNDetailDTO();
            }
			// Derived values such as Amount, LocalAmount, TaxAmount and PretaxAmount are copied as
			// stored. None of them is recalculated from Qty, prices or rates.
			dto.Id = domain.Id;
            dto.OrderTypeID = domain.OrderTypeID;
            dto.OrderDetailID = domain.OrderDetailID;
            dto.OrderCode = domain.OrderCode;
            dto.LotNo = domain.LotNo;
            dto.IsLotControl = domain.IsLotControl;
            dto.UMCode = domain.UMCode;
            dto.Factor = domain.Factor;
            dto.ExchangeRate = domain.ExchangeRate;
            dto.Qty = domain.Qty;
            dto.BaseQty = domain.BaseQty;
            dto.ListPrice = domain.ListPrice;
            dto.UnitPrice = domain.UnitPrice;
            dto.NetPrice = domain.NetPrice;
            dto.LocalNetPrice = domain.LocalNetPrice;
            dto.Amount = domain.Amount;
            dto.LocalPrice = domain.LocalPrice;
            dto.LocalAmount = domain.LocalAmount;
            dto.CostPrice = domain.CostPrice;
            dto.TaxRate = domain.TaxRate;
            dto.PretaxPrice = domain.PretaxPrice;
            dto.TaxAmount = domain.TaxAmount;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.PaymentTermID = domain.PaymentTermID;
            dto.LineNum = domain.LineNum;
            dto.DeptID = domain.DeptID;
            dto.QtyReceived = domain.QtyReceived;
            dto.QtyAccepted = domain.QtyAccepted;
            dto.QtyInvalid = domain.QtyInvalid;
            dto.ComplaintReasonCode = domain.ComplaintReasonCode;
            dto.Comments = domain.Comments;
            dto.LineStatus = domain.LineStatus;
			// UpdatedUser, CreatedUser, Item, StdItem and DN are read without null checks, so each
			// must be set on the entity.
			dto.UpdatedUserID = domain.UpdatedUser.Id;
			dto.CreatedUserID = domain.CreatedUser.Id;
			dto.CreatedDate = domain.CreatedDate;
			dto.UpdatedDate = domain.UpdatedDate;
			dto.ItemID = domain.Item.Id;
			dto.StdItemID = domain.StdItem.Id;
			dto.DNID = domain.DN.Id;
			// Order and OrderPlanDetail are optional. A missing reference becomes a null Id; for
			// example, an entity with no Order gives OrderID null, and one with Order 7 gives
			// OrderID 7.
			dto.OrderID = domain.Order == null ? (int?) null : domain.Order.Id;
			dto.OrderPlanDetailID = domain.OrderPlanDetail == null ? (int?) null : domain.OrderPlanDetail.Id;
			OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<DNDetailDTO> ConvertDomainToDTO(ZENSANIAList<DNDetail> lstDomain)
        {
		    // Converts each item with the single-entity overload and keeps TotalRecordCount from
		    // the source list as it is.
		    var items = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
		    return new ZENSANIAList<DNDetailDTO>(items) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static DNDetail ConvertDTOToDomain(DNDetailDTO dto)
        {
	        if (dto == null) return null;
            // Id 0 starts a new DNDetail. A non-zero Id loads the stored line, so the fields below
            // overwrite it.
            var domain = dto.Id == 0 ? new DNDetail() : (new DNDetailManager()).LoadById(dto.Id);
			ConvertDTOToDomain(dto, domain);
			return domain;
        }

        public static void ConvertDTOToDomain(DNDetailDTO dto, DNDetail domain)
        {
	        if (dto == null)
             {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == 0 ? new DNDetail() : (new DNDetailManager()).LoadById(dto.Id);
            }
            
			// Id, the audit users and the two dates are not copied, so they keep their stored or
			// default values.
			domain.OrderTypeID = dto.OrderTypeID;
			domain.OrderDetailID = dto.OrderDetailID;
			domain.OrderCode = dto.OrderCode;
			domain.LotNo = dto.LotNo;
			domain.IsLotControl = dto.IsLotControl;
			domain.UMCode = dto.UMCode;
			domain.Factor = dto.Factor;
			domain.ExchangeRate = dto.ExchangeRate;
			domain.Qty = dto.Qty;
			domain.BaseQty = dto.BaseQty;
			domain.ListPrice = dto.ListPrice;
			domain.UnitPrice = dto.UnitPrice;
			domain.NetPrice = dto.NetPrice;
			domain.LocalNetPrice = dto.LocalNetPrice;
			domain.Amount = dto.Amount;
			domain.LocalPrice = dto.LocalPrice;
			domain.LocalAmount = dto.LocalAmount;
			domain.CostPrice = dto.CostPrice;
			domain.TaxRate = dto.TaxRate;
			domain.PretaxPrice = dto.PretaxPrice;
			domain.TaxAmount = dto.TaxAmount;
			domain.PretaxAmount = dto.PretaxAmount;
			domain.StorageAreaID = dto.StorageAreaID;
			domain.PaymentTermID = dto.PaymentTermID;
			domain.LineNum = dto.LineNum;
			domain.DeptID = dto.DeptID;
			domain.QtyReceived = dto.QtyReceived;
			domain.QtyAccepted = dto.QtyAccepted;
			domain.QtyInvalid = dto.QtyInvalid;
			domain.ComplaintReasonCode = dto.ComplaintReasonCode;
			domain.Comments = dto.Comments;
			domain.LineStatus = dto.LineStatus;
			// Item, StdItem and DN are always looked up by their Ids. Each conversion therefore
			// makes three to five manager lookups, depending on the two optional Ids.
			var mItem = new ItemManager();
			domain.Item= mItem.LoadById(dto.ItemID);
			var mStdItem = new StdItemManager();
			domain.StdItem= mStdItem.LoadById(dto.StdItemID);
			var mDN = new DNManager();
			domain.DN= mDN.LoadById(dto.DNID);
			var mOrder = new OrderManager();
			// A null OrderID clears Order without a lookup. Otherwise OrderID.Value is loaded, for
			// example OrderID 7 loads order 7.
			domain.Order= dto.OrderID == null ? null : mOrder.LoadById(dto.OrderID.Value);
			var mOrderPlanDetail = new OrderPlanDetailManager();
			// Follows the same rule as Order: a null Id sets OrderPlanDetail to null, and any
			// other value is loaded.
			domain.OrderPlanDetail= dto.OrderPlanDetailID == null ? null : mOrderPlanDetail.LoadById(dto.OrderPlanDetailID.Value);
			// Runs only after every reference has been resolved, so added code sees the final
			// Item, DN and order links.
			OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
