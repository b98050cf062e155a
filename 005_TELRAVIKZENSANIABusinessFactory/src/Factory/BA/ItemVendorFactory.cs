namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    using System.Linq;
    using System.Collections.Generic;
    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.ZENSANIA.DataTransferObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

    /// <summary>
    /// Factory class for ItemVendor.
    /// </summary>
    public class ItemVendorFactory
    {
        /// <summary>
        /// This method converts a instance of class ItemVendor to DTO class ItemVendorDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemVendor</param>
        /// <returns>The DTO object of ItemVendorDTO</returns>
        public static ItemVendorDTO ConvertDomainToDTO(ItemVendor domain)
        {
            // A null domain object yields null rather than an empty DTO.
            if (domain == null)
            {
                return null;
            }

            ItemVendorDTO dto = new ItemVendorDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// This method converts a instance of class ItemVendor to DTO class ItemVendorDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemVendor</param>
        /// <param name="dto">The DTO object of ItemVendorDTO as the converstion output</param>
        public static void ConvertDomainToDTO(ItemVendor domain, ItemVendorDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemVendorDTO();
            }

            //// Basic properties
            dto.Id = domain.Id;
            // Version travels as a string. ConvertDTOToDomain parses it back with VersionParse, so
            // both conversions must agree on the string format.
            dto.Version = domain.Version.VersionToString(); 
            dto.MinOrderQty = domain.MinOrderQty;
            dto.MaxOrderQty = domain.MaxOrderQty;
            dto.AvgOrderDay = domain.AvgOrderDay;
            dto.VendorPrice = domain.VendorPrice;
            dto.CurrencyCode = domain.CurrencyCode;
            // IsPrimary is stored as a string. Only an exact, case-sensitive match with "Y" gives
            // true; for example "y", "N" or null all give false.
            dto.IsPrimary = domain.IsPrimary== Enums.YesOrNo.Y.ToString() ? true : false;
            // CreatedUser, UpdatedUser, Entity, VendorEntity and StdItem are read without null
            // checks, so they must be loaded. Only Item may be null, giving a null ItemID.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.EntityID = domain.Entity.Id;
            dto.VendorID = domain.VendorEntity.Id;
            // The vendor code and short name go only from domain to DTO. ConvertDTOToDomain
            // relinks the vendor by VendorID alone.
            dto.VendorEntityCode = domain.VendorEntity.EntityCode;
            dto.VendorShortName = domain.VendorEntity.ShortName;
            dto.ItemID = (domain.Item != null) ? (int?)domain.Item.Id : null;
            dto.StdItemID = domain.StdItem.Id;
        }

        /// <summary>
        /// This method converts a list of ItemVendor to DTO list of ItemVendorDTO.
        /// </summary>
        /// <param name="lstDomain">List of ItemVendor objects to be converted</param>
        /// <returns>List of converted ItemVendorDTO objects</returns>
        public static ZENSANIAList<ItemVendorDTO> ConvertDomainToDTO(ZENSANIAList<ItemVendor> lstDomain)
        {
            // lstDomain and its Items must be non-null. A null element becomes a null entry in the
            // result.
            List<ItemVendorDTO> list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<ItemVendorDTO>();

            // TotalRecordCount is carried over from the source, not recomputed from the converted
            // items.
            return new ZENSANIAList<ItemVendorDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemVendorDTO back to the domain
        /// class ItemVendor.
        /// </summary>
        /// <param name="dto">The DTO object of ItemVendorDTO</param>
        /// <returns>The domain object of ItemVendor</returns>
        public static ItemVendor ConvertDTOToDomain(ItemVendorDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 creates a new record. Any other Id loads the stored one, so the audit
            // fields keep their stored values.
            ItemVendor domain = dto.Id.Equals(0) ?
                new ItemVendor() :
                new ItemVendorManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemVendorDTO back to the domain
        /// class ItemVendor.
        /// </summary>
        /// <param name="dto">The DTO object of ItemVendorDTO as the input</param>
        /// <param name="domain">The domain object of ItemVendor as the conversion output</param>
        public static void ConvertDTOToDomain(ItemVendorDTO dto, ItemVendor domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ?
                new ItemVendor() :
                new ItemVendorManager().LoadById(dto.Id);
            }

            //// Basic properties
            domain.Version = dto.Version.VersionParse();
            domain.MinOrderQty = dto.MinOrderQty;
            domain.MaxOrderQty = dto.MaxOrderQty;
            domain.AvgOrderDay = dto.AvgOrderDay;
            domain.VendorPrice = dto.VendorPrice;
            domain.CurrencyCode = dto.CurrencyCode;
            // Only "Y" or "N" is ever written back, so a round trip turns any other stored value
            // into "N".
            domain.IsPrimary = dto.IsPrimary ? Enums.YesOrNo.Y.ToString() : Enums.YesOrNo.N.ToString(); ;
            // Entity, VendorEntity and StdItem are loaded by id on every conversion. A null ItemID
            // clears the item link instead of keeping the stored one.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);
            domain.VendorEntity = new EntityManager().LoadById(dto.VendorID);
            domain.Item = dto.ItemID.HasValue ? new ItemManager().LoadById((int)dto.ItemID) : null;
            domain.StdItem = new StdItemManager().LoadById(dto.StdItemID);
        }
    }
}
