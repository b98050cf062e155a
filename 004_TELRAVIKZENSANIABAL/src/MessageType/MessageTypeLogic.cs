/*
 * Loads business message types whose Status equals 41 and merges the rows for each message type
 * code into one MessageTypeDTO with names per language. The result is cached in a static field,
 * and force true rebuilds it and replaces the cache.
 */
using System.Collections.Generic;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MessageType;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Configuration.MessageType
{
    public class MessageTypeLogic
    {
        private static object _locker = new object();
        private static List<MessageTypeDTO> cacheData = null;
        public static List<MessageTypeDTO> GetMessageType(bool force)
        {
            if (cacheData != null && !force)
            {
                return cacheData;
            }

            BizMsgTypeManager mgr = new BizMsgTypeManager();
            // Sorting by code and then language fixes which row is processed last for each code.
            var results = mgr.GetByCriteria(TELRAVIK.Framework.Common.Collections.Filter.Equal("Status", 41)).Items
                .OrderBy(p => p.MsgTypeCode).ThenBy(p => p.LanguageCode);

            Dictionary<int, MessageTypeDTO> dic = new Dictionary<int, MessageTypeDTO>();

            MessageTypeDTO dto;
            foreach (var item in results)
            {
                if (dic.ContainsKey(item.MsgTypeCode))
                {
                    dto = dic[item.MsgTypeCode];
                }
                else
                {
                    dto = new MessageTypeDTO();
                    dto.Names = new Dictionary<string, string>();
                    dto.Key = item.MsgTypeCode;
                    dic.Add(dto.Key, dto);
                }

                // Every row of the same code overwrites these fields, so the last row in sort
                // order wins: rows for code 7 in de and then en leave the en row's values.
                dto.AlertMsgTypeCode = item.AlertMsgTypeCode;
                dto.BizMsgMainTypeID = item.BizMsgMainType.Id;
                dto.DocTypeCode = item.DocTypeCode;
                dto.DocumentURL = item.DocumentURL;
                dto.ExpireDays = item.ExpireDays;
                dto.IsEmail = item.IsEmail_Bool;
                dto.IsSMS = item.IsSMS_Bool;
                dto.Status = item.Status;
                // Only the first name for a language is kept, so a repeated language for one code
                // is skipped instead of throwing.
                if (!dto.Names.ContainsKey(item.LanguageCode))
                {
                    dto.Names.Add(item.LanguageCode, item.MsgTypeName);
                }
            }

            lock (_locker)
            {
                cacheData = dic.Values.ToList();
            }
            return cacheData;
        }
    }
}
