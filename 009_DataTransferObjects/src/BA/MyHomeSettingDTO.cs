/*
 * Holds row and column numbers together with a message channel's ID, name and type in one flat
 * record, so one object carries both the placement and the channel. No logic ties these fields
 * together.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MyHomeSettingDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int ColNum { get; set; }

        [DataMember]
        public string IsOn { get; set; }

        [DataMember]
        public int MsgCenterChannelID { get; set; }

        [DataMember]
        public string MsgCenterChannelName { get; set; }

        [DataMember]
        public int MsgCenterChannelType { get; set; }

        [DataMember]
        public int RowNum { get; set; }

        [DataMember]
        public int UID { get; set; }

        /// <summary>
        /// IsOn is a string while isShow is a bool, and nothing here keeps them consistent. The
        /// wire name is the property name exactly as written, lowercase i included, so renaming it
        /// changes the contract.
        /// </summary>
        [DataMember]
        public bool isShow { get; set; }
    }
}
