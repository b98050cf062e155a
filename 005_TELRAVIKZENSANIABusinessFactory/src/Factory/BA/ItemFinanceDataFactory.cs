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
    /// Factory class for ItemFinanceData.
    /// </summary>
    public class ItemFinanceDataFactory
    {
        /// <summary>
        /// This method converts a instance of class ItemFinanceData to DTO class ItemFinanceDataDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemFinanceData</param>
        /// <returns>The DTO object of ItemFinanceDataDTO</returns>
        public static ItemFinanceDataDTO ConvertDomainToDTO(ItemFinanceData domain)
        {
            // A null domain object yields null rather than an empty DTO.
            if (domain == null)
            {
                return null;
            }

            ItemFinanceDataDTO dto = new ItemFinanceDataDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// This method converts a instance of class ItemFinanceData to DTO class ItemFinanceDataDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemFinanceData</param>
        /// <param name="dto">The DTO object of ItemFinanceDataDTO as the converstion output</param>
        public static void ConvertDomainToDTO(ItemFinanceData domain, ItemFinanceDataDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemFinanceDataDTO();
            }

            //// Basic properties
            dto.Id = domain.Id;
            // EntityID, StdItemID and ItemID are plain id values here. They are copied in both
            // directions without loading the entities they point to, so nothing in this factory
            // checks that those entities exist.
            dto.EntityID = domain.EntityID;
            dto.CostMethod = domain.CostMethod;
            dto.PlannedCostPrice = domain.PlannedCostPrice;
            dto.GLGroupCode = domain.GLGroupCode;
            dto.TaxGroupCode = domain.TaxGroupCode;
            dto.StdItemID = domain.StdItemID;
            dto.ItemID = domain.ItemID;
        }

        /// <summary>
        /// This method converts a list of ItemFinanceData to DTO list of ItemFinanceDataDTO.
        /// </summary>
        /// <param name="lstDomain">List of ItemFinanceData objects to be converted</param>
        /// <returns>List of converted ItemFinanceDataDTO objects</returns>
        public static ZENSANIAList<ItemFinanceDataDTO> ConvertDomainToDTO(ZENSANIAList<ItemFinanceData> lstDomain)
        {
            // lstDomain and its Items must be non-null. A null element becomes a null entry in the
            // result.
            List<ItemFinanceDataDTO> list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<ItemFinanceDataDTO>();

            // TotalRecordCount is carried over from the source, not recomputed from the converted
            // items.
            return new ZENSANIAList<ItemFinanceDataDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemFinanceDataDTO back to the domain
        /// class ItemFinanceData.
        /// </summary>
        /// <param name="dto">The DTO object of ItemFinanceDataDTO</param>
        /// <returns>The domain object of ItemFinanceData</returns>
        public static ItemFinanceData ConvertDTOToDomain(ItemFinanceDataDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 creates a new record. Any other Id loads the stored one, and every mapped
            // field is then overwritten from the DTO. Id itself is never copied.
            ItemFinanceData domain = dto.Id.Equals(0) ?
                new ItemFinanceData() :
                new ItemFinanceDataManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemFinanceDataDTO back to the domain
        /// class ItemFinanceData.
        /// </summary>
        /// <param name="dto">The DTO object of ItemFinanceDataDTO as the input</param>
        /// <param name="domain">The domain object of ItemFinanceData as the conversion output</param>
        public static void ConvertDTOToDomain(ItemFinanceDataDTO dto, ItemFinanceData domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ?
                new ItemFinanceData() :
                new ItemFinanceDataManager().LoadById(dto.Id);
            }

            //// Basic properties
            domain.EntityID = dto.EntityID;

            domain.CostMethod = dto.CostMethod;

            domain.PlannedCostPrice = dto.PlannedCostPrice;

            domain.GLGroupCode = dto.GLGroupCode;

            domain.TaxGroupCode = dto.TaxGroupCode;

            domain.StdItemID = dto.StdItemID;

            domain.ItemID = dto.ItemID;
        }
    }
}
