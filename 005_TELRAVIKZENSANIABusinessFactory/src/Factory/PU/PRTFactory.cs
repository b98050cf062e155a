/*
 * Copies purchase-return header data between the PRT business object and PRTDTO, in both
 * directions. The one-argument and list forms of ConvertDomainToDTO both call the two-argument
 * overload, which copies the scalar fields, turns the Entity, ReturnOrderType, SellerEntity and
 * user references into ids, and then adds the seller and creator names through a hook.
 * ConvertDTOToDomain picks a new PRT when Id is 0 and otherwise loads one through PRTManager. It
 * then copies the scalars and reloads the three references by id through their managers.
 */
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using System;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    public class PRTFactory
    {
        /// <summary>
        /// 允许自定义对DTO的具体得值做实现
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        private static void OnConvertDomainToDTOCompleted(PRT domain, PRTDTO dto)
        {
            // The hook sets display names next to the ids copied just before it, so SellerEntity
            // and CreatedUser must both be loaded.
            dto.SellerName = domain.SellerEntity.EntityName;
            dto.CreatedUserName = domain.CreatedUser.UserName;
        }

        /// <summary>
        /// 允许自定义对Domain的具体得值做实现
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        private static void OnConvertDTOToDomainCompleted(PRTDTO dto, PRT domain)
        {
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns></returns>
        public static PRTDTO ConvertDomainToDTO(PRT domain)
        {
            // A null domain object gives a null DTO.
            if (domain == null)
            {
                return null;
            }

            PRTDTO dto = new PRTDTO();

            // All of the copying happens in the two-argument overload below.
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <param name="dto">The dto.</param>
        public static void ConvertDomainToDTO(PRT domain, PRTDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new PRTDTO();
            }

            // Scalar header fields, including the totals and the accounting year and period, are
            // copied without any conversion.
            dto.Id = domain.Id;
            dto.PRTCode = domain.PRTCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.WorkGroupID = domain.WorkGroupID;
            dto.PurchaseAgentID = domain.PurchaseAgentID;
            dto.SOBID = domain.SOBID;
            dto.AccYear = domain.AccYear;
            dto.AccPeriod = domain.AccPeriod;
            dto.PostDate = domain.PostDate;
            dto.BuyerID = domain.BuyerID;
            dto.ShipFromID = domain.ShipFromID;
            dto.ShipToID = domain.ShipToID;
            dto.BillToID = domain.BillToID;
            dto.CarrierID = domain.CarrierID;
            dto.DeptID = domain.DeptID;
            dto.Revision = domain.Revision;
            dto.PaymentTermID = domain.PaymentTermID;
            dto.ShipmentTermCode = domain.ShipmentTermCode;
            dto.ShipmentMethodCode = domain.ShipmentMethodCode;
            dto.PaymentMethodCode = domain.PaymentMethodCode;
            dto.ReturnReasonCode = domain.ReturnReasonCode;
            dto.RelatedDocType = domain.RelatedDocType;
            dto.RelatedDocID = domain.RelatedDocID;
            dto.RelatedDocCode = domain.RelatedDocCode;
            dto.RefrenceNo = domain.RefrenceNo;
            dto.TotalAmount = domain.TotalAmount;
            dto.LocalTotalAmount = domain.LocalTotalAmount;
            dto.TaxAmount = domain.TaxAmount;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.PrintNum = domain.PrintNum;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // Each reference is reduced to its Id. CreatedUser, UpdatedUser, Entity,
            // ReturnOrderType and SellerEntity must all be non-null, or this throws.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.EntityID = domain.Entity.Id;
            dto.ReturnOrderTypeID = domain.ReturnOrderType.Id;
            dto.SellerID = domain.SellerEntity.Id;

            // The hook runs only after the ids are set, and it adds names taken from the same
            // references.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// Converts the domain to DTO.
        /// </summary>
        /// <param name="lstDomain">The LST domain.</param>
        /// <returns></returns>
        public static TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTDTO> ConvertDomainToDTO(TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRT> lstDomain)
        {
            // Each header is converted with the single-item overload, so the order is kept and
            // null elements map to null.
            var list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // The source TotalRecordCount is kept as it is, so paging totals still describe the
            // full result and not this page.
            return new TELRAVIK.Framework.Common.Collections.ZENSANIAList<PRTDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// Converts the DTO to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static PRT ConvertDTOToDomain(PRTDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 means a new header. Any other value is loaded through PRTManager, so the
            // conversion updates that stored object.
            PRT domain = dto.Id.Equals(0) ? new PRT() : new PRTManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// Converts the DTO to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(PRTDTO dto, PRT domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new PRT() : new PRTManager().LoadById(dto.Id);
            }

            // Id, the audit dates and the user fields are not copied back, so the domain object
            // keeps them.
            domain.PRTCode = dto.PRTCode;
            domain.DocumentDate = dto.DocumentDate;
            domain.WorkGroupID = dto.WorkGroupID;
            domain.PurchaseAgentID = dto.PurchaseAgentID;
            domain.SOBID = dto.SOBID;
            domain.AccYear = dto.AccYear;
            domain.AccPeriod = dto.AccPeriod;
            domain.PostDate = dto.PostDate;
            domain.BuyerID = dto.BuyerID;
            domain.ShipFromID = dto.ShipFromID;
            domain.ShipToID = dto.ShipToID;
            domain.BillToID = dto.BillToID;
            domain.CarrierID = dto.CarrierID;
            domain.DeptID = dto.DeptID;
            domain.Revision = dto.Revision;
            domain.PaymentTermID = dto.PaymentTermID;
            domain.ShipmentTermCode = dto.ShipmentTermCode;
            domain.ShipmentMethodCode = dto.ShipmentMethodCode;
            domain.PaymentMethodCode = dto.PaymentMethodCode;
            domain.ReturnReasonCode = dto.ReturnReasonCode;
            domain.RelatedDocType = dto.RelatedDocType;
            domain.RelatedDocID = dto.RelatedDocID;
            domain.RelatedDocCode = dto.RelatedDocCode;
            domain.RefrenceNo = dto.RefrenceNo;
            domain.TotalAmount = dto.TotalAmount;
            domain.LocalTotalAmount = dto.LocalTotalAmount;
            domain.TaxAmount = dto.TaxAmount;
            domain.PretaxAmount = dto.PretaxAmount;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.PrintNum = dto.PrintNum;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            // Entity and SellerEntity are both EntityManager lookups, made through separate
            // manager instances. Together with the order type, each conversion makes three loads
            // and replaces the existing references.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager tmpEntityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            domain.Entity = tmpEntityManager.LoadById(dto.EntityID);
            TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderTypeManager tmpOrderTypeManager = new TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderTypeManager();
            domain.ReturnOrderType = tmpOrderTypeManager.LoadById(dto.ReturnOrderTypeID);
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager tmpEntityManager1 = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            domain.SellerEntity = tmpEntityManager1.LoadById(dto.SellerID);
            // This hook is empty, so domain-side adjustments can be added here.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
