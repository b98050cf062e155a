/*
 * Copies purchase-return line data between the PRTDetail business object and its PRTDetailDTO, in
 * both directions. The one-argument ConvertDomainToDTO and the list overload both funnel into the
 * two-argument overload, which copies the scalar fields, reduces the CreatedUser, UpdatedUser, PRT
 * and Item references to their ids, and then calls a hook that adds item code, name and attribute
 * values. ConvertDTOToDomain runs the other way: it starts from a new object or one loaded by Id,
 * copies the scalars, and reloads PRT and Item through their managers by id. The DefaultDTOSeletor
 * delegate builds a lighter DTO without calling the hook, and it leaves IsLotControl, LotNo,
 * Factor and OrderCode unset.
 */
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using System;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PRTDetailFactory
    {
        /// <summary>
        /// 允许自定义对DTO的具体得值做实现
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        private static void OnConvertDomainToDTOCompleted(PRTDetail domain, PRTDetailDTO dto)
        {
            // The attribute values are copied only when the standard item has an ItemFamily and
            // ItemType equals 1. For example, an item with ItemType 2 leaves Attr1 and Attr2 as
            // they already were on the DTO.
            if (domain.Item.StdItem.ItemFamily != null && domain.Item.ItemType == 1)
            {
                // A missing BAItemAttr gives empty strings rather than null, so that callers can
                // read the attributes without a null check.
                dto.Attr1 = domain.Item.BAItemAttr != null ? domain.Item.BAItemAttr.Attr1 : string.Empty;
                dto.Attr2 = domain.Item.BAItemAttr != null ? domain.Item.BAItemAttr.Attr2 : string.Empty;
            }
            // This runs whatever the branch above decided, so Item and Item.StdItem must both be
            // loaded, or the assignment throws.
            dto.ItemCode = domain.Item.ItemCode;
            dto.ItemName = domain.Item.StdItem.ItemName;
        }

        /// <summary>
        /// 允许自定义对Domain的具体得值做实现
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        private static void OnConvertDTOToDomainCompleted(PRTDetailDTO dto, PRTDetail domain)
        {
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static PRTDetailDTO ConvertDomainToDTO(PRTDetail domain)
        {
            // A null input gives a null result rather than an empty DTO.
            if (domain == null)
            {
                return null;
            }

            PRTDetailDTO dto = new PRTDetailDTO();

            // All field copying is done in the two-argument overload, so a new field needs to be
            // added only there and in the reverse direction.
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(PRTDetail domain, PRTDetailDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new PRTDetailDTO();
            }

            // Scalar fields are copied one for one, and the field names on both types match.
            dto.Id = domain.Id;
            dto.StdItemID = domain.StdItemID;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.ExchangeRate = domain.ExchangeRate;
            dto.LineNum = domain.LineNum;
            dto.IsLotControl = domain.IsLotControl;
            dto.LotNo = domain.LotNo;
            dto.UMCode = domain.UMCode;
            dto.Factor = domain.Factor;
            dto.OrderID = domain.OrderID;
            dto.OrderCode = domain.OrderCode;
            dto.OrderDetailID = domain.OrderDetailID;
            dto.QtyOriginal = domain.QtyOriginal;
            dto.QtyReturn = domain.QtyReturn;
            dto.ComplaintReasonCode = domain.ComplaintReasonCode;
            dto.ListPrice = domain.ListPrice;
            dto.Price = domain.Price;
            dto.Amount = domain.Amount;
            dto.TaxRate = domain.TaxRate;
            dto.PretaxPrice = domain.PretaxPrice;
            dto.TaxAmount = domain.TaxAmount;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.LocalPrice = domain.LocalPrice;
            dto.LocalAmount = domain.LocalAmount;
            dto.CostPrice = domain.CostPrice;
            dto.BaseQty = domain.BaseQty;
            dto.Remark = domain.Remark;
            dto.LineStatus = domain.LineStatus;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // The navigation references are reduced to ids. CreatedUser, UpdatedUser, PRT and Item
            // must all be non-null here, or a NullReferenceException is thrown before the hook
            // runs.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.PRTID = domain.PRT.Id;
            dto.ItemID = domain.Item.Id;

            // The hook runs last, after every id is already set, and it fills ItemCode, ItemName
            // and possibly Attr1 and Attr2.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Default DTO selector.
        /// </summary>
        public static readonly Func<PRTDetail, PRTDetailDTO> DefaultDTOSeletor =
            domain => new PRTDetailDTO
            {
                Id = domain.Id,
                StdItemID = domain.StdItemID,
                StorageAreaID = domain.StorageAreaID,
                CurrencyCode = domain.CurrencyCode,
                ExchangeRate = domain.ExchangeRate,
                LineNum = domain.LineNum,
                UMCode = domain.UMCode,
                OrderID = domain.OrderID,
                OrderDetailID = domain.OrderDetailID,
                QtyOriginal = domain.QtyOriginal,
                QtyReturn = domain.QtyReturn,
                ComplaintReasonCode = domain.ComplaintReasonCode,
                ListPrice = domain.ListPrice,
                Price = domain.Price,
                Amount = domain.Amount,
                TaxRate = domain.TaxRate,
                PretaxPrice = domain.PretaxPrice,
                TaxAmount = domain.TaxAmount,
                PretaxAmount = domain.PretaxAmount,
                LocalPrice = domain.LocalPrice,
                LocalAmount = domain.LocalAmount,
                CostPrice = domain.CostPrice,
                BaseQty = domain.BaseQty,
                Remark = domain.Remark,
                LineStatus = domain.LineStatus,
                CreatedDate = domain.CreatedDate,
                UpdatedDate = domain.UpdatedDate,
                CreatedUserID = domain.CreatedUser.Id,
                UpdatedUserID = domain.UpdatedUser.Id,
                ItemID = domain.Item.Id,
                PRTID = domain.PRT.Id
            };

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="lstDomain">The LST domain.</param>
        /// <returns></returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTDetailDTO> ConvertDomainToDTO(TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTDetail> lstDomain)
        {
            // Each element goes through the single-item converter, so the order is kept and a null
            // element becomes a null entry. A null list or a null Items throws.
            var list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // TotalRecordCount is carried over and is not recounted. For example, a page of 20
            // lines out of 135 gives a list of 20 DTOs with a TotalRecordCount of 135.
            return new TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTDetailDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// Converts the DTO to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static PRTDetail ConvertDTOToDomain(PRTDetailDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 marks a new line and gets a fresh object. Any other Id is loaded through
            // PRTDetailManager, so the DTO's values overwrite the stored instance.
            PRTDetail domain = dto.Id.Equals(0) ? new PRTDetail() : new PRTDetailManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// Converts the DTO to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(PRTDetailDTO dto, PRTDetail domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new PRTDetail() : new PRTDetailManager().LoadById(dto.Id);
            }

            // Id, the audit dates and the user references are not taken from the DTO, so the
            // domain object keeps its own values for these.
            domain.StdItemID = dto.StdItemID;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.ExchangeRate = dto.ExchangeRate;
            domain.LineNum = dto.LineNum;
            domain.IsLotControl = dto.IsLotControl;
            domain.LotNo = dto.LotNo;
            domain.UMCode = dto.UMCode;
            domain.Factor = dto.Factor;
            domain.OrderID = dto.OrderID;
            domain.OrderCode = dto.OrderCode;
            domain.OrderDetailID = dto.OrderDetailID;
            domain.QtyOriginal = dto.QtyOriginal;
            domain.QtyReturn = dto.QtyReturn;
            domain.ComplaintReasonCode = dto.ComplaintReasonCode;
            domain.ListPrice = dto.ListPrice;
            domain.Price = dto.Price;
            domain.Amount = dto.Amount;
            domain.TaxRate = dto.TaxRate;
            domain.PretaxPrice = dto.PretaxPrice;
            domain.TaxAmount = dto.TaxAmount;
            domain.PretaxAmount = dto.PretaxAmount;
            domain.LocalPrice = dto.LocalPrice;
            domain.LocalAmount = dto.LocalAmount;
            domain.CostPrice = dto.CostPrice;
            domain.BaseQty = dto.BaseQty;
            domain.Remark = dto.Remark;
            domain.LineStatus = dto.LineStatus;
            // PRT and Item are looked up again by id on every call and replace whatever references
            // the domain object held. Converting one line therefore costs two extra loads.
            TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager tmpPRTManager = new TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects.PRTManager();
            domain.PRT = tmpPRTManager.LoadById(dto.PRTID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager tmpItemManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.ItemManager();
            domain.Item = tmpItemManager.LoadById(dto.ItemID);
            // This hook has no body, so this is the place for any custom domain-side mapping.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
