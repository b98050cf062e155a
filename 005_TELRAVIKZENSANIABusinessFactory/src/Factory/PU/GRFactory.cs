/*
 * Maps GR business objects to GRDTO transfer objects and back. Domain-to-DTO copies the plain
 * fields and flattens each referenced object into its Id. DTO-to-domain starts from a new GR when
 * the DTO Id is 0, or from GRManager.LoadById otherwise. It then copies the editable fields and
 * reloads every referenced object by Id through EntityManager or DepartmentManager. The
 * single-object overloads null-check and allocate, then delegate to the two-argument overloads,
 * which end by calling a private completion hook. The list overload converts item by item and
 * keeps the source's TotalRecordCount.
 */
using System;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.PU;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.PU
{
    /// <summary>
    /// GR Factory Class
    /// </summary>
    public class GRFactory
    {
        /// <summary>
        /// Action triggered on completion of first part of conversion
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <param name="dto">DTO Object</param>
        private static void OnConvertDomainToDTOCompleted(GR domain, GRDTO dto)
        {
        }

        /// <summary>
        /// Action triggered on completion of first part of conversion
        /// </summary>
        /// <param name="dto">DTO Object</param>
        /// <param name="domain">Domain Object</param>
        private static void OnConvertDTOToDomainCompleted(GRDTO dto, GR domain)
        {
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <returns>GRDTO Object</returns>
        public static GRDTO ConvertDomainToDTO(GR domain)
        {
            // A null domain yields null rather than an empty DTO, so callers must check the
            // result.
            if (domain == null)
            {
                return null;
            }
            
            // The DTO is allocated here and filled in place by the two-argument overload, which
            // writes into this same instance before it is returned.
            var dto = new GRDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="domain">Domain Object</param>
        /// <param name="dto">DTO Object</param>
        public static void ConvertDomainToDTO(GR domain, GRDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new GRDTO();
            }

            // Plain values are copied one to one with no conversion or validation, so amounts such
            // as ExchangeRate and TotalLocalAmount arrive exactly as held on the domain object.
            dto.Id = domain.Id;
            dto.GRCode = domain.GRCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.ExchangeRate = domain.ExchangeRate;
            dto.PostDate = domain.PostDate;
            dto.SOBID = domain.SOBID;
            dto.AccYear = domain.AccYear;
            dto.AccPeriod = domain.AccPeriod;
            dto.WorkGroupID = domain.WorkGroupID;
            dto.PurchaseAgentID = domain.PurchaseAgentID;
            dto.RelatedDocType = domain.RelatedDocType;
            dto.RelatedDocCode = domain.RelatedDocCode;
            dto.RelatedDocID = domain.RelatedDocID;
            dto.OrderID = domain.OrderID;
            dto.OrderCode = domain.OrderCode;
            dto.Revision = domain.Revision;
            dto.RefrenceNo = domain.RefrenceNo;
            dto.StorageAreaID = domain.StorageAreaID;
            dto.ReceiptReason = domain.ReceiptReason;
            dto.OrderTypeID = domain.OrderTypeID;
            dto.ShipmentTermCode = domain.ShipmentTermCode;
            dto.ShipmentMethodCode = domain.ShipmentMethodCode;
            dto.PaymentTermID = domain.PaymentTermID;
            dto.PaymentMethodCode = domain.PaymentMethodCode;
            dto.FromPortCode = domain.FromPortCode;
            dto.ToPortCode = domain.ToPortCode;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.TaxAmount = domain.TaxAmount;
            dto.TotalAmount = domain.TotalAmount;
            dto.TotalLocalAmount = domain.TotalLocalAmount;
            dto.Comments = domain.Comments;
            dto.PrintNum = domain.PrintNum;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // Referenced objects are flattened to their Id. CreatedUser, UpdatedUser,
            // BillToEntity, BuyerEntity, Entity, SellerEntity, ShipFromEntity, ShipToEntity and
            // Department are dereferenced without a check, so each must be loaded before
            // conversion.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.BillToID = domain.BillToEntity.Id;
            dto.BuyerID = domain.BuyerEntity.Id;
            // CarrierEntity is the only reference treated as optional: a missing carrier becomes a
            // null CarrierID, and a carrier with Id 7 becomes 7.
            dto.CarrierID = (domain.CarrierEntity != null) ? ((int?)domain.CarrierEntity.Id) : null;
            dto.EntityID = domain.Entity.Id;
            dto.SellerID = domain.SellerEntity.Id;
            dto.ShipFromID = domain.ShipFromEntity.Id;
            dto.ShipToID = domain.ShipToEntity.Id;
            dto.DeptID = domain.Department.Id;

            // The hook runs after every field is set; its body is empty, so it changes nothing,
            // but code placed there would see a fully populated DTO.
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        /// ConvertDomainToDTO
        /// </summary>
        /// <param name="lstDomain">Domain Object List</param>
        /// <returns>DTO Object List</returns>
        public static ZENSANIAList<GRDTO> ConvertDomainToDTO(ZENSANIAList<GR> lstDomain)
        {
            // Each item goes through the single-object overload, so order is kept and a null item
            // becomes a null entry; lstDomain itself must not be null.
            var lstDto = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            // TotalRecordCount is copied rather than recomputed, so a page of 20 items drawn from
            // 350 records still reports 350.
            return new ZENSANIAList<GRDTO>(lstDto) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        /// <summary>
        /// Converts to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public static GR ConvertDTOToDomain(GRDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 marks a record not yet stored and gets a fresh GR. Any other Id loads the
            // stored GR, for example LoadById(42) for Id 42, so fields the DTO does not carry keep
            // their stored values.
            var domain = dto.Id == 0 ? new GR() : new GRManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// ConvertDTOToDomain
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domain">The domain.</param>
        public static void ConvertDTOToDomain(GRDTO dto, GR domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id == 0 ? new GR() : new GRManager().LoadById(dto.Id);
            }

            // Id, CreatedDate, UpdatedDate and the created and updated users are not copied back,
            // so the key and audit fields come only from the loaded or newly created object.
            domain.GRCode = dto.GRCode;
            domain.DocumentDate = dto.DocumentDate;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.ExchangeRate = dto.ExchangeRate;
            domain.PostDate = dto.PostDate;
            domain.SOBID = dto.SOBID;
            domain.AccYear = dto.AccYear;
            domain.AccPeriod = dto.AccPeriod;
            domain.WorkGroupID = dto.WorkGroupID;
            domain.PurchaseAgentID = dto.PurchaseAgentID;
            domain.RelatedDocType = dto.RelatedDocType;
            domain.RelatedDocCode = dto.RelatedDocCode;
            domain.RelatedDocID = dto.RelatedDocID;
            domain.OrderID = dto.OrderID;
            domain.OrderCode = dto.OrderCode;
            domain.Revision = dto.Revision;
            domain.RefrenceNo = dto.RefrenceNo;
            domain.StorageAreaID = dto.StorageAreaID;
            domain.ReceiptReason = dto.ReceiptReason;
            domain.OrderTypeID = dto.OrderTypeID;
            domain.ShipmentTermCode = dto.ShipmentTermCode;
            domain.ShipmentMethodCode = dto.ShipmentMethodCode;
            domain.PaymentTermID = dto.PaymentTermID;
            domain.PaymentMethodCode = dto.PaymentMethodCode;
            domain.FromPortCode = dto.FromPortCode;
            domain.ToPortCode = dto.ToPortCode;
            domain.PretaxAmount = dto.PretaxAmount;
            domain.TaxAmount = dto.TaxAmount;
            domain.TotalAmount = dto.TotalAmount;
            domain.TotalLocalAmount = dto.TotalLocalAmount;
            domain.Comments = dto.Comments;
            domain.PrintNum = dto.PrintNum;
            domain.Status = dto.Status;
            // Each reference Id is resolved with its own manager instance and LoadById call. One
            // conversion therefore does six entity lookups plus one department lookup, and a
            // seventh entity lookup when a carrier is set.
            domain.BillToEntity = new EntityManager().LoadById(dto.BillToID);
            domain.BuyerEntity = new EntityManager().LoadById(dto.BuyerID);
            // This mirrors the domain-to-DTO mapping: a null CarrierID sets CarrierEntity to null
            // without any lookup.
            domain.CarrierEntity = dto.CarrierID.HasValue ? new EntityManager().LoadById(dto.CarrierID.Value) : null;
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.SellerEntity = new EntityManager().LoadById(dto.SellerID);
            domain.ShipFromEntity = new EntityManager().LoadById(dto.ShipFromID);
            domain.ShipToEntity = new EntityManager().LoadById(dto.ShipToID);
            domain.Department = new DepartmentManager().LoadById(dto.DeptID);

            // The hook is reached only after all fields and references are assigned; its body is
            // empty, so it adds no behaviour.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
