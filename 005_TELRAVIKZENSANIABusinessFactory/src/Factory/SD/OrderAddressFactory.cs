/*
 * Copies field values between OrderAddress and OrderAddressDTO in both directions, either singly
 * or as a ZENSANIAList. Going to the DTO, it also adds display names for the region, city and
 * country, looked up from their codes through GlobalSettings.Geographic. It also reduces Order and
 * the user references to Ids. Going back, the names are ignored, the codes are copied, and Order
 * is reloaded from OrderID. A DTO Id of 0 yields a new OrderAddress, while any other Id loads the
 * stored one before the fields are overwritten.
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
    public class OrderAddressFactory
    {
        #region PartialMethod

        /// <summary>
        /// Runs after every field, including the looked-up names, has been set; the empty body
        /// changes nothing.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(OrderAddress domain, OrderAddressDTO dto)
        {
        }

        private static void OnConvertDTOToDomainCompleted(OrderAddressDTO dto, OrderAddress domain)
        {
        }

        #endregion

        #region DomainConvertDTO

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static OrderAddressDTO ConvertDomainToDTO(OrderAddress domain)
        {
            // Null input gives null output, which the list overload also passes through for null
            // items.
            if (domain == null)
            {
                return null;
            }

            OrderAddressDTO dto = new OrderAddressDTO();
            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static void ConvertDomainToDTO(OrderAddress domain, OrderAddressDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new OrderAddressDTO();
            }

            // Id flows only from domain to DTO; the reverse mapping takes identity from new
            // OrderAddress() or LoadById.
            dto.Id = domain.Id;
            dto.AddressName = domain.AddressName;
            dto.OriginalAddressID = domain.OriginalAddressID;
            dto.AddressRoleType = domain.AddressRoleType;
            dto.CountryCode = domain.CountryCode;
            dto.RegionCode = domain.RegionCode;
            dto.CityCode = domain.CityCode;
            dto.Recipient = domain.Recipient;
            dto.AddressLine1 = domain.AddressLine1;
            dto.AddressLine2 = domain.AddressLine2;
            dto.PortCode = domain.PortCode;
            dto.ZipCode = domain.ZipCode;
            // CreatedUser, UpdatedUser and Order are read without null checks, so each must be set
            // on the address being converted.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            // Names are derived only in this direction. ConvertDTOToDomain copies the codes and
            // never reads RegionName, CityName or CountryName, so a name edited on the DTO is not
            // kept.
            dto.RegionName = TELRAVIK.Framework.Configuration.GlobalSettings.Geographic.GetRegionName(domain.RegionCode);
            dto.CityName = TELRAVIK.Framework.Configuration.GlobalSettings.Geographic.GetCityName(domain.CityCode);
            dto.CountryName = TELRAVIK.Framework.Configuration.GlobalSettings.Geographic.GetCountryName(domain.CountryCode);
            // Order is required here, unlike in DNFactory: OrderID comes straight from Order.Id.
            dto.OrderID = domain.Order.Id;
            OnConvertDomainToDTOCompleted(domain, dto);
        }

        /// <summary>
        ///  从Domain对象转换成DTO对象
        /// </summary>
        public static ZENSANIAList<OrderAddressDTO> ConvertDomainToDTO(ZENSANIAList<OrderAddress> lstDomain)
        {
            // lstDomain must not be null; each item is converted, and its names are looked up,
            // through the single-object overload.
            List<OrderAddressDTO> dtoList = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            ZENSANIAList<OrderAddressDTO> dtoList2 = new ZENSANIAList<OrderAddressDTO>(dtoList);
            // The source's total is copied unchanged rather than taken from the converted item
            // count.
            dtoList2.TotalRecordCount = lstDomain.TotalRecordCount;
            return dtoList2;
        }

        #endregion DomainConvertDTO

        #region DTOConvertDomain

        /// <summary>
        ///  从DTO对象转换成Domain对象
        /// </summary>
        public static OrderAddress ConvertDTOToDomain(OrderAddressDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            OrderAddressManager manager = new OrderAddressManager();

            // Id 0 means an unsaved address and gets a blank object. Id 8, for example, loads
            // address 8, so its Id, users and dates survive the overwrite that follows.
            OrderAddress domain = dto.Id == default(int) ? new OrderAddress() : manager.LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        ///  从DTO对象转换成Domain对象
        /// </summary>
        public static void ConvertDTOToDomain(OrderAddressDTO dto, OrderAddress domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            if (domain == null)
            {
                domain = dto.Id == default(int) ? new OrderAddress() : new OrderAddressManager().LoadById(dto.Id);
            }

            // The address fields and codes are written back. Id, CreatedUser, UpdatedUser,
            // CreatedDate and UpdatedDate are not, so the loaded or new values for them stand.
            domain.AddressName = dto.AddressName;
            domain.OriginalAddressID = dto.OriginalAddressID;
            domain.AddressRoleType = dto.AddressRoleType;
            domain.CountryCode = dto.CountryCode;
            domain.RegionCode = dto.RegionCode;
            domain.CityCode = dto.CityCode;
            domain.Recipient = dto.Recipient;
            domain.AddressLine1 = dto.AddressLine1;
            domain.AddressLine2 = dto.AddressLine2;
            domain.PortCode = dto.PortCode;
            domain.ZipCode = dto.ZipCode;
            TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderManager tempOrderMananger = new TELRAVIK.ZENSANIA.DataAccess.SD.ManagerObjects.OrderManager();
            // OrderID is passed to LoadById on every call with no null branch, so the Order link
            // is replaced each time a DTO is applied.
            domain.Order = tempOrderMananger.LoadById(dto.OrderID);
            OnConvertDTOToDomainCompleted(dto, domain);
        }

        #endregion DTOConvertDomain
    }
}
