/*
 * Converts message type definitions between BizMsgType and BizMsgTypeDTO. These include the
 * language code, delivery flags, expiry days, document URL, status and owning main type. The DTO
 * holds the main type only as an Id, and converting back reloads it by that Id through
 * BizMsgMainTypeManager. Id 0 produces a new type, while any other Id loads the stored type before
 * its fields are overwritten.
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
    public class BizMsgTypeFactory
    {
        #region immutable


        /// <summary>
        /// A null entity gives null; otherwise a new DTO is created and filled by the overload
        /// below.
        /// </summary>
        public static BizMsgTypeDTO ConvertDomainToDTO(BizMsgType domain)
        {
            if (domain == null)
                return null;
            BizMsgTypeDTO dto = new BizMsgTypeDTO();
            BizMsgTypeFactory.ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(BizMsgType domain, BizMsgTypeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new BizMsgTypeDTO();
            dto.Id = domain.Id;
            dto.MsgTypeCode = domain.MsgTypeCode;
            dto.LanguageCode = domain.LanguageCode;
            dto.MsgTypeName = domain.MsgTypeName;
            dto.AlertMsgTypeCode = domain.AlertMsgTypeCode;
            dto.MsgTypeDesc = domain.MsgTypeDesc;
            dto.DocTypeCode = domain.DocTypeCode;
            dto.DocumentURL = domain.DocumentURL;
            dto.IsEmail = domain.IsEmail;
            dto.IsSMS = domain.IsSMS;
            dto.ExpireDays = domain.ExpireDays;
            dto.Status = domain.Status;
            // BizMsgMainType is read without a null check, so each type passed in must have a main
            // type.
            dto.BizMsgMainTypeID = domain.BizMsgMainType.Id;
        }

        public static BizMsgType ConvertDTOToDomain(BizMsgTypeDTO dto)
        {
            if (dto == null)
                return null;
            // Id 0 means a type that has not been stored yet. Other Ids load the existing record
            // so that the copy below updates it.
            BizMsgType domain = Equals(dto.Id, 0) ? new BizMsgType() : new BizMsgTypeManager().LoadById(dto.Id);
            BizMsgTypeFactory.ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(BizMsgTypeDTO dto, BizMsgType domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = Equals(dto.Id, 0) ? new BizMsgType() : new BizMsgTypeManager().LoadById(dto.Id);
            // Every mapped field except Id is overwritten from the DTO.
            domain.MsgTypeCode = dto.MsgTypeCode;
            domain.LanguageCode = dto.LanguageCode;
            domain.MsgTypeName = dto.MsgTypeName;
            domain.AlertMsgTypeCode = dto.AlertMsgTypeCode;
            domain.MsgTypeDesc = dto.MsgTypeDesc;
            domain.DocTypeCode = dto.DocTypeCode;
            domain.DocumentURL = dto.DocumentURL;
            domain.IsEmail = dto.IsEmail;
            domain.IsSMS = dto.IsSMS;
            domain.ExpireDays = dto.ExpireDays;
            domain.Status = dto.Status;
            // The main type is looked up again on each conversion and replaced with whatever
            // LoadById returns for BizMsgMainTypeID.
            BizMsgMainTypeManager bizmsgmaintypeMan = new BizMsgMainTypeManager();
            domain.BizMsgMainType = bizmsgmaintypeMan.LoadById(dto.BizMsgMainTypeID);
        }

        #endregion

    }
}
