/*
 * Data contract for a business message. It flattens the message text, document link, sender and
 * recipient ids, validity dates, hierarchy fields and per-language texts into one serializable
 * object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class BizMsgDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime? BeginDate { get; set; }

        [DataMember]
        public string BizMsgDesc { get; set; }

        [DataMember]
        public int BizMsgMainTypeID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string DocumentCode { get; set; }

        [DataMember]
        public int DocumentID { get; set; }

        [DataMember]
        public string DocumentURL { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        [DataMember]
        public int FromUserID { get; set; }

        [DataMember]
        public int Grade { get; set; }

        [DataMember]
        public string IsBottom { get; set; }

        /// <summary>
        /// The per-language texts travel inline as BizMsgLangDTO items, and the list stays null
        /// unless it is set.
        /// </summary>
        [DataMember]
        public List<BizMsgLangDTO> Langs { get; set; }

        [DataMember]
        public int MsgTypeCode { get; set; }

        /// <summary>
        /// This is null when the message has no parent message.
        /// </summary>
        [DataMember]
        public int? ParentBizMsgID { get; set; }

        /// <summary>
        /// Unlike BeginDate and EndDate, the publication date travels as a string, so the contract
        /// enforces no date format.
        /// </summary>
        [DataMember]
        public string PublishDate { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// The recipient is nullable, unlike FromUserID, which arrives as 0 when unset.
        /// </summary>
        [DataMember]
        public int? ToUserID { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int WFActionType { get; set; }
    }
}
