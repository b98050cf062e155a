/*
 * Converts business messages between the BizMsg entity and BizMsgDTO, and converts lists while
 * keeping the total record count. Building a DTO turns related entities into their Ids. The title
 * and body come from the language row that matches the current thread's UI culture. The message
 * type is looked up by code to fill the document URL. Going back, an Id of 0 creates a new entity,
 * any other Id loads the stored one, and each related entity is reloaded by Id through its
 * manager.
 */
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using System.Threading;
using TELRAVIK.Framework.Common.Utility;


namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class BizMsgFactory
    {
        #region immutable
        public static BizMsgDTO ConvertDomainToDTO(BizMsg domain)
        {
            if (domain == null)
                return null;
            BizMsgDTO dto = new BizMsgDTO();
            BizMsgFactory.ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(BizMsg domain, BizMsgDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new BizMsgDTO();
            dto.Id = domain.Id;
            dto.MsgTypeCode = domain.MsgTypeCode;
            dto.DocumentID = domain.DocumentID;
            dto.DocumentCode = domain.DocumentCode;
            dto.BeginDate = domain.BeginDate;
            // PublishDate is BeginDate written as year-month-day text with the time left out. It
            // stays null when BeginDate has no value.
            dto.PublishDate = domain.BeginDate.HasValue ? domain.BeginDate.Value.ToString("yyyy-MM-dd") : null;
            dto.EndDate = domain.EndDate;
            dto.WFActionType = domain.WFActionType;
            dto.Grade = domain.Grade;
            dto.IsBottom = domain.IsBottom;
            dto.Status = domain.Status;
            dto.CreatedDate = domain.CreatedDate;
            // CreatedUser, UpdatedUser, BizMsgMainType and FromUser are read without null checks,
            // so an entity passed in must have them set. ParentBizMsg and ToUser may be absent and
            // then map to null Ids.
            dto.CreatedUserID = domain.CreatedUser.Id;
            dto.UpdatedDate = domain.UpdatedDate;
            dto.UpdatedUserID = domain.UpdatedUser.Id;
            // The language row is chosen by exact match on the culture name, with string.Empty
            // passed to DefaultValue as the fallback. Two rows with the same language code make
            // SingleOrDefault throw.
            dto.Title = domain.BaBizmsglangs.SingleOrDefault(p => p.LanguageCode == Thread.CurrentThread.CurrentUICulture.Name).DefaultValue(p => p.BizMsgTitle, string.Empty);
            string sMsgBody = domain.BaBizmsglangs.SingleOrDefault(p => p.LanguageCode == Thread.CurrentThread.CurrentUICulture.Name).DefaultValue(p => p.BizMsgDesc, string.Empty);
            // The description joins title and body as "Title: body". For example, title "Approval"
            // with body "Order pending" gives "Approval: Order pending", and an empty body gives
            // just "Approval".
            if (string.IsNullOrEmpty(sMsgBody))
            {
                dto.BizMsgDesc = dto.Title;
            }
            else
            {
                dto.BizMsgDesc = string.Format("{0}: {1}", dto.Title, sMsgBody);
            }
            dto.ParentBizMsgID = domain.ParentBizMsg == null ? (int?)null : domain.ParentBizMsg.Id;
            dto.BizMsgMainTypeID = domain.BizMsgMainType.Id;
            dto.FromUserID = domain.FromUser.Id;
            dto.ToUserID = domain.ToUser == null ? (int?)null : domain.ToUser.Id;
            // UserName is the name of the user who created the message, not the sender.
            dto.UserName = domain.CreatedUser.UserName;
            //Load BizMsgtype
            BizMsgTypeManager BizMsgtypeManger = new BizMsgTypeManager();
            BizMsgType BizMsgtype = new BizMsgType();
            // The type is found by MsgTypeCode with one lookup per converted message. If no type
            // is found, DocumentURL keeps whatever value the DTO already had.
            BizMsgtype = BizMsgtypeManger.GetBizMsgTypeByCode(domain.MsgTypeCode);
            if (BizMsgtype != null)
            {
                // Get BizMsgtype's DocumentURL
                dto.DocumentURL = BizMsgtype.DocumentURL;
            }
        }

        public static BizMsg ConvertDTOToDomain(BizMsgDTO dto)
        {
            if (dto == null)
                return null;
            BizMsg domain = Equals(dto.Id, 0) ? new BizMsg() : new BizMsgManager().LoadById(dto.Id);
            BizMsgFactory.ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(BizMsgDTO dto, BizMsg domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = Equals(dto.Id, 0) ? new BizMsg() : new BizMsgManager().LoadById(dto.Id);
            // Only these fields and the relations below are written. Created and updated data and
            // the language rows stay as they were when loaded or created.
            domain.MsgTypeCode = dto.MsgTypeCode;
            domain.DocumentID = dto.DocumentID;
            // DocumentCode is stored on the entity as text, whatever type the DTO holds it in.
            domain.DocumentCode = dto.DocumentCode.ToString();
            domain.BeginDate = dto.BeginDate;
            domain.EndDate = dto.EndDate;
            domain.WFActionType = dto.WFActionType;
            domain.Grade = dto.Grade;
            domain.IsBottom = dto.IsBottom;
            domain.Status = dto.Status;
            // Related entities are resolved from the DTO's Ids. The parent message and the
            // recipient become null when their Ids have no value, while the main type and the
            // sender are looked up unconditionally.
            BizMsgManager BizMsgMan = new BizMsgManager();
            domain.ParentBizMsg = dto.ParentBizMsgID.HasValue ? BizMsgMan.LoadById(dto.ParentBizMsgID.Value) : null;
            BizMsgMainTypeManager bizmsgmaintypeMan = new BizMsgMainTypeManager();
            domain.BizMsgMainType = bizmsgmaintypeMan.LoadById(dto.BizMsgMainTypeID);
            UserManager UserManagerFromUser = new UserManager();
            domain.FromUser = UserManagerFromUser.LoadById(dto.FromUserID);
            UserManager UserManagerToUser = new UserManager();
            domain.ToUser = dto.ToUserID.HasValue ? UserManagerToUser.LoadById(dto.ToUserID.Value) : null;
        }

        /// <summary>
        /// Each message goes through the single-item converter, so each one makes its own message
        /// type lookup. The total record count is copied from the source list.
        /// </summary>
        public static ZENSANIAList<BizMsgDTO> ConvertDomainToDTO(ZENSANIAList<BizMsg> lstDomain)
        {
            var lstItem = lstDomain.Items.Select((p) =>
            {
                return ConvertDomainToDTO(p);
            }).ToList();

            return new ZENSANIAList<BizMsgDTO>(lstItem)
            {
                TotalRecordCount = lstDomain.TotalRecordCount
            };
        }
        #endregion
    }
}
