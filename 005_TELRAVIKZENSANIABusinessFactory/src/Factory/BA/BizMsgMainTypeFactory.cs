/*
 * Converts message main types between BizMsgMainType and BizMsgMainTypeDTO, copying only the Id,
 * name and description. The returning overloads handle null input, create the target, and call the
 * void overloads. From a DTO, Id 0 builds a new entity. Any other Id loads the stored entity
 * through BizMsgMainTypeManager before its name and description are overwritten.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.Utility;


namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class BizMsgMainTypeFactory
    {
        #region immutable
        /// <summary>
        /// A null entity gives null; otherwise a new DTO is created and filled by the overload
        /// below.
        /// </summary>
        public static BizMsgMainTypeDTO ConvertDomainToDTO(BizMsgMainType domain)
        {
            if (domain == null)
                return null;
            BizMsgMainTypeDTO dto = new BizMsgMainTypeDTO();
            BizMsgMainTypeFactory.ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(BizMsgMainType domain, BizMsgMainTypeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new BizMsgMainTypeDTO();
            dto.Id = domain.Id;
            dto.BizMsgMainTypeName = domain.BizMsgMainTypeName;
            dto.BizMsgMainTypeDesc = domain.BizMsgMainTypeDesc;
        }

        public static BizMsgMainType ConvertDTOToDomain(BizMsgMainTypeDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 gives a new main type. Other Ids must resolve through LoadById so there
            // is an entity to fill.
            BizMsgMainType domain = Equals(dto.Id, 0) ? new BizMsgMainType() : new BizMsgMainTypeManager().LoadById(dto.Id);
            BizMsgMainTypeFactory.ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(BizMsgMainTypeDTO dto, BizMsgMainType domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = Equals(dto.Id, 0) ? new BizMsgMainType() : new BizMsgMainTypeManager().LoadById(dto.Id);
            // Id is not copied back; only the name and description change on the entity.
            domain.BizMsgMainTypeName = dto.BizMsgMainTypeName;
            domain.BizMsgMainTypeDesc = dto.BizMsgMainTypeDesc;
        }
        #endregion

    }
}
