/*
 * Converts a user's home page setting between MyHomeSetting and MyHomeSettingDTO. The
 * domain-to-DTO direction flattens the linked message center channel and user into ids and names,
 * and turns the IsOn string into the isShow flag. The DTO-to-domain direction writes isShow back
 * as "Y" or "N" and reloads the channel and user by their ids. Both directions use a single-object
 * overload that returns null for null input, then a two-argument overload that copies the fields.
 */
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    public class MyHomeSettingFactory
    {
        /// <summary>
        /// 转换为dto
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static MyHomeSettingDTO ConvertDomainToDTO(MyHomeSetting domain)
        {
            // A null domain gives null instead of an empty DTO.
            if (domain == null)
                return null;
            MyHomeSettingDTO dto = new MyHomeSettingDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// domain对象转换为dto对象
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(MyHomeSetting domain, MyHomeSettingDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new MyHomeSettingDTO();
            }

            //基本信息
            dto.Id = domain.Id;
            dto.IsOn = domain.IsOn;
            dto.ColNum = domain.ColNum;
            dto.RowNum = domain.RowNum;
            // MsgCenterChannel and, below, UUser are read without a null check, so both must be
            // set on the domain.
            dto.MsgCenterChannelID = domain.MsgCenterChannel.Id;
            dto.MsgCenterChannelName = domain.MsgCenterChannel.MsgCenterChannelName;
            dto.MsgCenterChannelType = domain.MsgCenterChannel.MsgCenterChannelType;
            // Only the exact string "N" hides the item. Any other value, such as "Y", "n" or null,
            // gives isShow true.
            dto.isShow = domain.IsOn == "N" ? false : true;
            dto.UID = domain.UUser.Id;
        }

        /// <summary>
        /// 转换为domain
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static MyHomeSetting ConvertDTOToDomain(MyHomeSettingDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 makes a new setting. A nonzero Id, for example 12, loads the stored
            // setting before the copy.
            MyHomeSetting domain = dto.Id == 0 ? new MyHomeSetting() : new MyHomeSettingManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// dto转换为domian
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(MyHomeSettingDTO dto, MyHomeSetting domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            //根据id查找
            if (domain == null)
            {
                domain = dto.Id == 0 ? new MyHomeSetting() : new MyHomeSettingManager().LoadById(dto.Id);
            }

            // IsOn is rebuilt from isShow, not copied from the DTO's IsOn. A stored "X" becomes
            // "Y" after a round trip, because "X" reads as shown.
            domain.IsOn = dto.isShow ? "Y" : "N";
            domain.ColNum = dto.ColNum;
            domain.RowNum = dto.RowNum;
            // The channel is loaded again by its id on every conversion, replacing the linked
            // object instead of copying fields onto it.
            MsgCenterChannelManager msgCenterChannelManager = new MsgCenterChannelManager();
            domain.MsgCenterChannel = msgCenterChannelManager.LoadById(dto.MsgCenterChannelID);
            // The owning user is also loaded again by UID, so each conversion costs two extra
            // loads.
            UserManager userManager = new UserManager();
            domain.UUser = userManager.LoadById(dto.UID);
        }
    }
}
