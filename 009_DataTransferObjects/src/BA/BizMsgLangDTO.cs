/*
 * Data contract for one language's title and description of a business message, linked back to the
 * message by BizMsgID and identified by LanguageCode.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class BizMsgLangDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string BizMsgDesc { get; set; }

        [DataMember]
        public int BizMsgID { get; set; }

        [DataMember]
        public string BizMsgTitle { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }
    }
}
