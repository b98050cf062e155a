namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    using System.Linq;
    using System.Collections.Generic;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.ZENSANIA.DataTransferObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

    /// <summary>
    /// Factory class for ItemPurchaseData.
    /// </summary>
    public class ItemPurchaseDataFactory
    {
        /// <summary>
        /// This method converts a instance of class ItemPurchaseData to DTO class ItemPurchaseDataDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemPurchaseData</param>
        /// <returns>The DTO object of ItemPurchaseDataDTO</returns>
        public static ItemPurchaseDataDTO ConvertDomainToDTO(ItemPurchaseData domain)
        {
            // A null domain object yields null rather than an empty DTO.
            if (domain == null)
            {
                return null;
            }

            ItemPurchaseDataDTO dto = new ItemPurchaseDataDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// This method converts a instance of class ItemPurchaseData to DTO class ItemPurchaseDataDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemPurchaseData</param>
        /// <param name="dto">The DTO object of ItemPurchaseDataDTO as the converstion output</param>
        public static void ConvertDomainToDTO(ItemPurchaseData domain, ItemPurchaseDataDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemPurchaseDataDTO();
            }

            //// Basic properties
            dto.Id = domain.Id;
            dto.PurchaseUMCode = domain.PurchaseUMCode;
            dto.PUGroupCode = domain.PUGroupCode;
            dto.InspectionGroupCode = domain.InspectionGroupCode;
            dto.IsUrgent = domain.IsUrgent;
            // CreatedUser, UpdatedUser and Entity are read without null checks, so they must be
            // loaded. Item and StdItem may be null and map to a null id.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            // The created/updated users and dates go only from domain to DTO. ConvertDTOToDomain
            // leaves them as loaded.
            dto.CreatedDate = domain.CreatedDate;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.EntityID = domain.Entity.Id;
            dto.ItemID = (domain.Item != null) ? (int?)domain.Item.Id : null;
            dto.StdItemID = (domain.StdItem != null) ? (int?)domain.StdItem.Id : null;
        }

        /// <summary>
        /// This method converts a list of ItemPurchaseData to DTO list of ItemPurchaseDataDTO.
        /// </summary>
        /// <param name="lstDomain">List of ItemPurchaseData objects to be converted</param>
        /// <returns>List of converted ItemPurchaseDataDTO objects</returns>
        public static ZENSANIAList<ItemPurchaseDataDTO> ConvertDomainToDTO(ZENSANIAList<ItemPurchaseData> lstDomain)
        {
            // lstDomain and its Items must be non-null. A null element becomes a null entry in the
            // result.
            List<ItemPurchaseDataDTO> list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<ItemPurchaseDataDTO>();

            // TotalRecordCount is carried over from the source, not recomputed from the converted
            // items.
            return new ZENSANIAList<ItemPurchaseDataDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemPurchaseDataDTO back to the domain
        /// class ItemPurchaseData.
        /// </summary>
        /// <param name="dto">The DTO object of ItemPurchaseDataDTO</param>
        /// <returns>The domain object of ItemPurchaseData</returns>
        public static ItemPurchaseData ConvertDTOToDomain(ItemPurchaseDataDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 creates a new record. Any other Id loads the stored one, so the audit
            // fields keep their stored values.
            ItemPurchaseData domain = dto.Id.Equals(0) ?
                new ItemPurchaseData() :
                new ItemPurchaseDataManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemPurchaseDataDTO back to the domain
        /// class ItemPurchaseData.
        /// </summary>
        /// <param name="dto">The DTO object of ItemPurchaseDataDTO as the input</param>
        /// <param name="domain">The domain object of ItemPurchaseData as the conversion output</param>
        public static void ConvertDTOToDomain(ItemPurchaseDataDTO dto, ItemPurchaseData domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ?
                new ItemPurchaseData() :
                new ItemPurchaseDataManager().LoadById(dto.Id);
            }

            //// Basic properties
            domain.PurchaseUMCode = dto.PurchaseUMCode;

            domain.PUGroupCode = dto.PUGroupCode;

            domain.InspectionGroupCode = dto.InspectionGroupCode;

            domain.IsUrgent = dto.IsUrgent;

            // Entity is loaded by EntityID on every conversion. The DTO holds only the id.
            domain.Entity = new EntityManager().LoadById(dto.EntityID);

            // A null ItemID or StdItemID clears the link rather than keeping the stored one. A DTO
            // that should keep both links must carry both ids.
            domain.Item = dto.ItemID.HasValue ? new ItemManager().LoadById((int)dto.ItemID) : null;

            domain.StdItem = dto.StdItemID.HasValue ? new StdItemManager().LoadById((int)dto.StdItemID) : null;
        }
    }
}
