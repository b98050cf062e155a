/*
 * Converts the per-language title and description of a business message between BizMsgLang and
 * BizMsgLangDTO. The DTO side reduces the owning message to its Id. The DTO-to-domain side creates
 * a new row for Id 0 or loads the stored row for any other Id, then copies the text fields onto
 * it.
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
    public class BizMsgLangFactory
    {
        #region immutable
        public static BizMsgLangDTO ConvertDomainToDTO(BizMsgLang domain)
        {
            if (domain == null)
                return null;
            BizMsgLangDTO dto = new BizMsgLangDTO();
            BizMsgLangFactory.ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(BizMsgLang domain, BizMsgLangDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new BizMsgLangDTO();
            dto.Id = domain.Id;
            dto.BizMsgTitle = domain.BizMsgTitle;
            dto.BizMsgDesc = domain.BizMsgDesc;
            dto.LanguageCode = domain.LanguageCode;
            // The owning BizMsg is read without a null check, so every row passed in must belong
            // to a message.
            dto.BizMsgID = domain.BizMsg.Id;

        }

        public static BizMsgLang ConvertDTOToDomain(BizMsgLangDTO dto)
        {
            if (dto == null)
                return null;
            // Id 0 means a new language row. Other Ids load the stored row so that the copy below
            // updates it.
            BizMsgLang domain = Equals(dto.Id, 0) ? new BizMsgLang() : new BizMsgLangManager().LoadById(dto.Id);
            BizMsgLangFactory.ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(BizMsgLangDTO dto, BizMsgLang domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = Equals(dto.Id, 0) ? new BizMsgLang() : new BizMsgLangManager().LoadById(dto.Id);
            // The owner is not set from BizMsgID here. A new row gets no message from this method,
            // and a loaded row keeps the message it already has.
            domain.BizMsgTitle = dto.BizMsgTitle;
            domain.BizMsgDesc = dto.BizMsgDesc;
            domain.LanguageCode = dto.LanguageCode;
            
        }

        #endregion

    }
}
