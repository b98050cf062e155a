/*
 * Copies field values between the DN domain object and DNDTO in both directions, either one object
 * at a time or as a whole ZENSANIAList. Going to the DTO, the CreatedUser, UpdatedUser, Entity and
 * Order references are reduced to their Ids. Going back, Entity and Order are loaded again by Id
 * through their managers. Each one-argument entry point returns null for null input and hands the
 * field copying to the two-argument overload, which ends by calling an empty completion hook. When
 * converting back, a DTO Id of 0 produces a fresh DN, while any other Id first loads the stored DN
 * and then overwrites the mapped fields.
 */
using System.Linq;
using System.Collections.Generic;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.SD;

namespace TELRAVIK.ZENSANIA.Business.Factory.SD
{
    public class DNFactory
    {
        #region PartialMethod

        /// <summary>
        /// Both hooks run as the last step of their two-argument conversion, with both objects
        /// already filled; their bodies are empty, so at present they change nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(DN domain, DNDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(DNDTO dto, DN domain)
        {
        }

        #endregion

        #region DomainConvertDTO

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static DNDTO ConvertDomainToDTO(DN domain)
        {
            // A null DN gives a null DTO rather than an empty one, and the list overload relies on
            // this for null items.
            if (domain == null)
            {
                return null;
            }

            // The DTO is created here so that the two-argument overload fills this exact instance,
            // which is then returned.
            DNDTO dto = new DNDTO();
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static void ConvertDomainToDTO(DN domain, DNDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new DNDTO();
            }

            // Id is copied only in this direction; ConvertDTOToDomain never writes Id, so a DN's
            // identity always comes from new DN() or LoadById.
            dto.Id = domain.Id;
            dto.DNCode = domain.DNCode;
            dto.DocumentDate = domain.DocumentDate;
            dto.PostDate = domain.PostDate;
            dto.SOBID = domain.SOBID;
            dto.AccYear = domain.AccYear;
            dto.AccPeriod = domain.AccPeriod;
            dto.DeptID = domain.DeptID;
            dto.WorkGroupID = domain.WorkGroupID;
            dto.SalesRepID = domain.SalesRepID;
            dto.SellerID = domain.SellerID;
            dto.BuyerID = domain.BuyerID;
            dto.ShipFromID = domain.ShipFromID;
            dto.ShipToID = domain.ShipToID;
            dto.BillToID = domain.BillToID;
            dto.CarrierID = domain.CarrierID;
            dto.CurrencyCode = domain.CurrencyCode;
            dto.OrderTypeID = domain.OrderTypeID;
            dto.PaymentMethodCode = domain.PaymentMethodCode;
            dto.ShipmentTermCode = domain.ShipmentTermCode;
            dto.ShipmentMethodCode = domain.ShipmentMethodCode;
            dto.RefrenceNo = domain.RefrenceNo;
            dto.Revision = domain.Revision;
            dto.FromPortCode = domain.FromPortCode;
            dto.ToPortCode = domain.ToPortCode;
            dto.WarehouseID = domain.WarehouseID;
            dto.IsPicked = domain.IsPicked;
            dto.TotalAmount = domain.TotalAmount;
            dto.TaxAmount = domain.TaxAmount;
            dto.PretaxAmount = domain.PretaxAmount;
            dto.GrossWeight = domain.GrossWeight;
            dto.NetWeight = domain.NetWeight;
            dto.Volume = domain.Volume;
            dto.PrintNum = domain.PrintNum;
            dto.CreditStatus = domain.CreditStatus;
            dto.CreditCheckResult = domain.CreditCheckResult;
            dto.Comments = domain.Comments;
            dto.Status = domain.Status;
            // CreatedUser, UpdatedUser and Entity are dereferenced without a check, so each must
            // be set on any DN passed in.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.EntityID = domain.Entity.Id;
            // Order is the one optional reference: a DN whose Order has Id 7 gives OrderID 7, and
            // a DN with no Order gives null.
            dto.OrderID = domain.Order != null ? (int?)domain.Order.Id : null;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static ZENSANIAList<DNDTO> ConvertDomainToDTO(ZENSANIAList<DN> lstDomain)
        {
            // lstDomain must not be null; each item passes through the single-object overload, so
            // a null item becomes a null DTO at the same position.
            List<DNDTO> dtoList = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            ZENSANIAList<DNDTO> dtoList2 = new ZENSANIAList<DNDTO>(dtoList);
            // The total is copied from the source list instead of being counted from dtoList, so
            // it stays whatever the source reported.
            dtoList2.TotalRecordCount = lstDomain.TotalRecordCount;
            return dtoList2;
        }

        #endregion DomainConvertDTO

        #region DTOConvertDomain

        /// <summary>
        ///  从DTO对象转换成Domain对象
        /// </summary>
        public static DN ConvertDTOToDomain(DNDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            DNManager manager = new DNManager();

            // Id 0, the int default, marks a DN that has not been stored and gets a blank object.
            // Id 15, for example, loads DN 15, so fields the DTO does not map keep their stored
            // values.
            DN domain = dto.Id == default(int) ? new DN() : manager.LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        ///  从DTO对象转换成Domain对象
        /// </summary>
        public static void ConvertDTOToDomain(DNDTO dto, DN domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == default(int) ? new DN() : new DNManager().LoadById(dto.Id);
            }

            // Id, CreatedUser, UpdatedUser, CreatedDate and UpdatedDate are not taken from the
            // DTO, so changing them on the DTO has no effect here.
            domain.DNCode = dto.DNCode;
            domain.DocumentDate = dto.DocumentDate;
            domain.PostDate = dto.PostDate;
            domain.SOBID = dto.SOBID;
            domain.AccYear = dto.AccYear;
            domain.AccPeriod = dto.AccPeriod;
            domain.DeptID = dto.DeptID;
            domain.WorkGroupID = dto.WorkGroupID;
            domain.SalesRepID = dto.SalesRepID;
            domain.SellerID = dto.SellerID;
            domain.BuyerID = dto.BuyerID;
            domain.ShipFromID = dto.ShipFromID;
            domain.ShipToID = dto.ShipToID;
            domain.BillToID = dto.BillToID;
            domain.CarrierID = dto.CarrierID;
            domain.CurrencyCode = dto.CurrencyCode;
            domain.OrderTypeID = dto.OrderTypeID;
            domain.PaymentMethodCode = dto.PaymentMethodCode;
            domain.ShipmentTermCode = dto.ShipmentTermCode;
            domain.ShipmentMethodCode = dto.ShipmentMethodCode;
            domain.RefrenceNo = dto.RefrenceNo;
            domain.Revision = dto.Revision;
            domain.FromPortCode = dto.FromPortCode;
            domain.ToPortCode = dto.ToPortCode;
            domain.WarehouseID = dto.WarehouseID;
            domain.IsPicked = dto.IsPicked;
            domain.TotalAmount = dto.TotalAmount;
            domain.TaxAmount = dto.TaxAmount;
            domain.PretaxAmount = dto.PretaxAmount;
            domain.GrossWeight = dto.GrossWeight;
            domain.NetWeight = dto.NetWeight;
            domain.Volume = dto.Volume;
            domain.PrintNum = dto.PrintNum;
            domain.CreditStatus = dto.CreditStatus;
            domain.CreditCheckResult = dto.CreditCheckResult;
            domain.Comments = dto.Comments;
            domain.Status = dto.Status;
            // Entity is reloaded by EntityID on every call, which replaces any Entity already on a
            // loaded DN.
            TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager entityManager = new TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects.EntityManager();
            domain.Entity = entityManager.LoadById(dto.EntityID);
            TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderManager tempOrderMananger = new TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderManager();
            // Only a non-null OrderID is cast to int and loaded; a null OrderID sets Order to
            // null, which matches the domain-to-DTO mapping.
            domain.Order = (dto.OrderID != null) ? tempOrderMananger.LoadById((int)dto.OrderID) : null;
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion DTOConvertDomain
    }
}
