/*
 * Adds a channel name and an integer channel type to DataTransferObjectBase<int>. Only members
 * marked [DataMember] take part in data contract serialization.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MsgCenterChannelDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string MsgCenterChannelName { get; set; }

        [DataMember]
        public int MsgCenterChannelType { get; set; }
    }
}
