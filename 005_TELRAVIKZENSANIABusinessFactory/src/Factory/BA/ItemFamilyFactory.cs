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
    /// Factory class for ItemFamily.
    /// </summary>
    public class ItemFamilyFactory
    {
        /// <summary>
        /// This method converts a instance of class ItemFamily to DTO class ItemFamilyDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemFamily</param>
        /// <returns>The DTO object of ItemFamilyDTO</returns>
        public static ItemFamilyDTO ConvertDomainToDTO(ItemFamily domain)
        {
            // A null domain object yields null rather than an empty DTO.
            if (domain == null)
            {
                return null;
            }

            ItemFamilyDTO dto = new ItemFamilyDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// This method converts a instance of class ItemFamily to DTO class ItemFamilyDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemFamily</param>
        /// <param name="dto">The DTO object of ItemFamilyDTO as the converstion output</param>
        public static void ConvertDomainToDTO(ItemFamily domain, ItemFamilyDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemFamilyDTO();
            }

            //// Basic properties
            dto.Id = domain.Id;
            // FamilyCode, FamilyName and FamilyDesc are the only values that ConvertDTOToDomain
            // maps back. Id travels only from domain to DTO.
            dto.FamilyCode = domain.FamilyCode;
            dto.FamilyName = domain.FamilyName;
            dto.FamilyDesc = domain.FamilyDesc;
        }

        /// <summary>
        /// This method converts a list of ItemFamily to DTO list of ItemFamilyDTO.
        /// </summary>
        /// <param name="lstDomain">List of ItemFamily objects to be converted</param>
        /// <returns>List of converted ItemFamilyDTO objects</returns>
        public static ZENSANIAList<ItemFamilyDTO> ConvertDomainToDTO(ZENSANIAList<ItemFamily> lstDomain)
        {
            // lstDomain and its Items must be non-null. A null element becomes a null entry in the
            // result.
            List<ItemFamilyDTO> list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<ItemFamilyDTO>();

            // TotalRecordCount is carried over from the source, not recomputed from the converted
            // items.
            return new ZENSANIAList<ItemFamilyDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemFamilyDTO back to the domain
        /// class ItemFamily.
        /// </summary>
        /// <param name="dto">The DTO object of ItemFamilyDTO</param>
        /// <returns>The domain object of ItemFamily</returns>
        public static ItemFamily ConvertDTOToDomain(ItemFamilyDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 creates a new family. Any other Id loads the stored one, which the three
            // copied fields then overwrite. The stored Id is never replaced from the DTO.
            ItemFamily domain = dto.Id.Equals(0) ?
                new ItemFamily() :
                new ItemFamilyManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemFamilyDTO back to the domain
        /// class ItemFamily.
        /// </summary>
        /// <param name="dto">The DTO object of ItemFamilyDTO as the input</param>
        /// <param name="domain">The domain object of ItemFamily as the conversion output</param>
        public static void ConvertDTOToDomain(ItemFamilyDTO dto, ItemFamily domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ?
                new ItemFamily() :
                new ItemFamilyManager().LoadById(dto.Id);
            }

            //// Basic properties
            domain.FamilyCode = dto.FamilyCode;

            domain.FamilyName = dto.FamilyName;

            domain.FamilyDesc = dto.FamilyDesc;
        }
    }
}
