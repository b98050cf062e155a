/*
 * Looks up a message type's display name for the current UI language, returning the first matching
 * record's name or null when none exists.
 */
using System.Collections.Generic;
using TELRAVIK.Framework.Common.Collections;
using System.Threading;

namespace TELRAVIK.ZENSANIA.Business.BA.WF
{
    public class BizMsgTypeLogic
    {
        public static string GetMsgTypeName(int msgTypeCode)
        {
            var manager = new DataAccess.BA.ManagerObjects.BizMsgTypeManager();
            var filterList = new List<Filter>();
            // Names are stored per language, so the thread's UI culture name picks the row for the
            // caller.
            filterList.Add(Filter.Equal("LanguageCode", Thread.CurrentThread.CurrentUICulture.Name));
            filterList.Add(Filter.Equal("MsgTypeCode", msgTypeCode));
            var list = manager.GetByCriteria(filterList);
            if (list.Items.Count > 0)
            {
                return list.Items[0].MsgTypeName;
            }
            return null;
        }
    }
}
