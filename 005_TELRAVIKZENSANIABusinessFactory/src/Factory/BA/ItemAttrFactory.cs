/*
 * Maps item attribute records between the business object and its transfer object, singly or as a
 * paged list. Ten attribute fields are copied both ways. Only domain-to-DTO adds the item code and
 * the standard item name, read by casting the record to Item. DTO-to-domain writes back just the
 * ten attributes, loading the stored record when the Id is non-zero and starting blank when it is
 * 0.
 */
namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    using TELRAVIK.Framework.Common;
    using TELRAVIK.Framework.Common.Collections;
    using TELRAVIK.Framework.DataAccess;
    using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
    using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
    using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
    using System;
    using System.Linq;

    public class ItemAttrFactory
    {
        public static ItemAttrDTO ConvertDomainToDTO(ItemAttr domain)
        {
            if (domain == null)
            {
                return null;
            }

            ItemAttrDTO dto = new ItemAttrDTO();

            ConvertDomainToDTO(domain, dto);

            return dto;
        }
        public static void ConvertDomainToDTO(ItemAttr domain, ItemAttrDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new ItemAttrDTO();
            }

            dto.Id = domain.Id;
            dto.Attr1 = domain.Attr1;
            dto.Attr2 = domain.Attr2;
            dto.Attr3 = domain.Attr3;
            dto.Attr4 = domain.Attr4;
            dto.Attr5 = domain.Attr5;
            dto.Attr6 = domain.Attr6;
            dto.Attr7 = domain.Attr7;
            dto.Attr8 = domain.Attr8;
            dto.Attr9 = domain.Attr9;
            dto.Attr10 = domain.Attr10;
            // The record is cast to Item, so at runtime it must be an Item or an
            // InvalidCastException is thrown.
            dto.ItemCode = ((Item)domain).ItemCode;
            // StdItem must be non-null because ItemName is read from it directly.
            dto.ItemName = ((Item)domain).StdItem.ItemName;
        }
        public static ZENSANIAList<ItemAttrDTO> ConvertDomainToDTO(ZENSANIAList<ItemAttr> lstDomain)
        {
            // Each record passes through the single-object overload; null entries become null and
            // the paging total is copied.
            return new ZENSANIAList<ItemAttrDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList()) { TotalRecordCount = lstDomain.TotalRecordCount };
        }
        public static ItemAttr ConvertDTOToDomain(ItemAttrDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 builds an empty record; any other Id loads the stored one before the attributes
            // are overwritten.
            ItemAttr domain = dto.Id.Equals(0) ? new ItemAttr() : new ItemAttrManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);

            return domain;
        }
        public static void ConvertDTOToDomain(ItemAttrDTO dto, ItemAttr domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new ItemAttr() : new ItemAttrManager().LoadById(dto.Id);
            }

            // ItemCode and ItemName flow only outward, since the DTO-to-domain path assigns only
            // Attr1 to Attr10.
            domain.Attr1 = dto.Attr1;
            domain.Attr2 = dto.Attr2;
            domain.Attr3 = dto.Attr3;
            domain.Attr4 = dto.Attr4;
            domain.Attr5 = dto.Attr5;
            domain.Attr6 = dto.Attr6;
            domain.Attr7 = dto.Attr7;
            domain.Attr8 = dto.Attr8;
            domain.Attr9 = dto.Attr9;
            domain.Attr10 = dto.Attr10;
        }
    }
}
