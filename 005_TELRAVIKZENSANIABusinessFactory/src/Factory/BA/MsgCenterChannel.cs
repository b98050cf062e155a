/*
 * Copies message center channel data, its Id, type and name, between MsgCenterChannel and
 * MsgCenterChannelDTO. Each direction has a single-object overload that returns null for null
 * input and otherwise prepares the target, then a two-argument overload that copies the fields.
 * Unlike the other factories here, it has no list overload. Converting a DTO back starts from a
 * new object for Id 0, and from a record loaded through MsgCenterChannelManager otherwise.
 */
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class MsgCenterChannelFactory
    {
        /// <summary>
        /// 转换为dto
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static MsgCenterChannelDTO ConvertDomainToDTO(MsgCenterChannel domain)
        {
            // A null domain gives null rather than an empty DTO.
            if (domain == null)
                return null;
            MsgCenterChannelDTO dto = new MsgCenterChannelDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// domain对象转换为dto对象
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(MsgCenterChannel domain, MsgCenterChannelDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new MsgCenterChannelDTO();
            }

            //基本信息
            dto.Id = domain.Id;
            // Only the channel type and name are copied besides Id.
            dto.MsgCenterChannelType = domain.MsgCenterChannelType;
            dto.MsgCenterChannelName = domain.MsgCenterChannelName;
        }

        /// <summary>
        /// 转换为domain
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static MsgCenterChannel ConvertDTOToDomain(MsgCenterChannelDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 makes a fresh object. A nonzero Id, for example 3, loads record 3 so that
            // only type and name are overwritten.
            MsgCenterChannel domain = dto.Id == 0 ? new MsgCenterChannel() : new MsgCenterChannelManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// dto转换为domian
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(MsgCenterChannelDTO dto, MsgCenterChannel domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            //根据id查找
            if (domain == null)
            {
                domain = dto.Id == 0 ? new MsgCenterChannel() : new MsgCenterChannelManager().LoadById(dto.Id);
            }

            // Id is not copied from the DTO. The object keeps the Id it was created or loaded
            // with.
            domain.MsgCenterChannelType = dto.MsgCenterChannelType;
            domain.MsgCenterChannelName = dto.MsgCenterChannelName;
        }
    }
}
