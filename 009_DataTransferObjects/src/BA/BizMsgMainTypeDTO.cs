/*
 * Data contract holding the name and description of a message main type, which BizMsgDTO and
 * BizMsgTypeDTO reference through BizMsgMainTypeID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class BizMsgMainTypeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string BizMsgMainTypeDesc { get; set; }

        [DataMember]
        public string BizMsgMainTypeName { get; set; }
    }
}
