namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    using System.Linq;
    using System.Collections.Generic;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

    /// <summary>
    /// Factory class for Item.
    /// </summary>
    public class ItemFactory
    {
        /// <summary>
        /// This method converts a instance of class Item to DTO class ItemDTO.
        /// </summary>
        /// <param name="domain">The domain object of Item</param>
        /// <returns>The DTO object of ItemDTO</returns>
        public static ItemDTO ConvertDomainToDTO(Item domain)
        {
            // A null domain object yields null rather than an empty DTO, so callers must check the
            // result.
            if (domain == null)
            {
                return null;
            }

            ItemDTO dto = new ItemDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }

        /// <summary>
        /// This method converts a instance of class Item to DTO class ItemDTO.
        /// </summary>
        /// <param name="domain">The domain object of Item</param>
        /// <param name="dto">The DTO object of ItemDTO as the converstion output</param>
        public static void ConvertDomainToDTO(Item domain, ItemDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemDTO();
            }

            //// Basic properties
            dto.Id = domain.Id;
            dto.ItemCode = domain.ItemCode;
            dto.ItemBarCode = domain.ItemBarCode;
            // BGEntity and StdItem are read without null checks, so both must be loaded before
            // conversion; a null in either throws NullReferenceException.
            dto.BGID = domain.BGEntity.Id;
            dto.ItemType = domain.ItemType;
            dto.StdItemID = domain.StdItem.Id;
            // The default unit code, name and spec come from the linked StdItem.
            // ConvertDTOToDomain never writes them back; it only relinks StdItem by StdItemID.
            dto.DefaultUMCode = domain.StdItem.UMCode;
            dto.ItemName = domain.StdItem.ItemName;
            dto.ItemSpec = domain.StdItem.ItemSpec;
            // The ten attribute values are copied only for items of type Multiple whose StdItem
            // has a family. Any other item keeps the DTO's default values for them. BAItemAttr
            // must be non-null whenever this condition holds.
            if (domain.StdItem.ItemFamily != null && domain.ItemType == (int)ItemType.Multiple)
            {
            dto.Attr1 = domain.BAItemAttr.Attr1;
            dto.Attr2 = domain.BAItemAttr.Attr2;
            dto.Attr3 = domain.BAItemAttr.Attr3;
            dto.Attr4 = domain.BAItemAttr.Attr4;
            dto.Attr5 = domain.BAItemAttr.Attr5;
            dto.Attr6 = domain.BAItemAttr.Attr6;
            dto.Attr7 = domain.BAItemAttr.Attr7;
            dto.Attr8 = domain.BAItemAttr.Attr8;
            dto.Attr9 = domain.BAItemAttr.Attr9;
            dto.Attr10 = domain.BAItemAttr.Attr10;
            }
        }

        /// <summary>
        /// This method converts a list of Item to DTO list of ItemDTO.
        /// </summary>
        /// <param name="lstDomain">List of Item objects to be converted</param>
        /// <returns>List of converted ItemDTO objects</returns>
        public static ZENSANIAList<ItemDTO> ConvertDomainToDTO(ZENSANIAList<Item> lstDomain)
        {
            // lstDomain and its Items must be non-null. A null element becomes a null entry,
            // because the single-item overload returns null for it.
            List<ItemDTO> list = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList<ItemDTO>();

            // TotalRecordCount is copied from the source list rather than counted from the
            // converted items, so it keeps whatever total the source reported.
            return new ZENSANIAList<ItemDTO>(list)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemDTO back to the domain
        /// class Item.
        /// </summary>
        /// <param name="dto">The DTO object of ItemDTO</param>
        /// <returns>The domain object of Item</returns>
        public static Item ConvertDTOToDomain(ItemDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // An Id of 0 marks a new item. Any other Id loads the stored item, so properties the
            // DTO does not carry keep their stored values. Id itself is never copied from the DTO.
            Item domain = dto.Id.Equals(0) ?
                new Item() :
                new ItemManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }

        /// <summary>
        /// This method converts a instance of the DTO class ItemDTO back to the domain
        /// class Item.
        /// </summary>
        /// <param name="dto">The DTO object of ItemDTO as the input</param>
        /// <param name="domain">The domain object of Item as the conversion output</param>
        public static void ConvertDTOToDomain(ItemDTO dto, Item domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ?
                new Item() :
                new ItemManager().LoadById(dto.Id);
            }

            //// Basic properties
            domain.ItemCode = dto.ItemCode;

            domain.ItemBarCode = dto.ItemBarCode;

            // Related entities are loaded by the ids in the DTO on every conversion. Only BGID and
            // StdItemID matter here, not any names the DTO carries.
            domain.BGEntity = new EntityManager().LoadById(dto.BGID);

            domain.ItemType = dto.ItemType;

            domain.StdItem = new StdItemManager().LoadById(dto.StdItemID);
        }

        /// <summary>
        /// This method converts a instance of the domain class ItemAttr to the DTO
        /// class ItemDisplayDTO.
        /// </summary>
        /// <param name="domain">The domain object of ItemAttr</param>
        /// <returns>The DTO object of ItemDisplayDTO</returns>
        public static ItemDisplayDTO ConvertItemAttrToItemDisplay(ItemAttr domain)
        {
            ItemDisplayDTO dto = new ItemDisplayDTO();

            if (domain == null)
            {
                dto = null;
                return dto;
            }

            //// Basic properties
            dto.Id = domain.Id;
            // Attr1 is treated as a colour code and Attr2 as a size code. Each name is looked up
            // only when its code is set, and the lookup result is read directly, so it must not be
            // null for a set code.
            if (domain.Attr1!=null)
            {
                dto.ColorName = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.ColorManager().GetByColorCode(domain.Attr1).ColorName;
            }
            if (domain.Attr2 != null)
            {
                dto.SizeName = new TELRAVIK.ZENSANIA.DataAccess.IS.ManagerObjects.SizeManager().GetBySizeCode(domain.Attr2).SizeName;
            }
            // Codes are copied even when null. A missing code therefore leaves both the code and
            // its name null.
            dto.ColorCode = domain.Attr1;
            dto.SizeCode = domain.Attr2;
            dto.StdItemID = domain.StdItem.Id;
            dto.ItemCode = domain.ItemCode;

            return dto;
        }
    }
}
