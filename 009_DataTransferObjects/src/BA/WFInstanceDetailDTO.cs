/*
 * Links an instance, identified by the Guid InstanceId, to a WFTemplateID, a document (type code,
 * code and ID), a message type code, a requester ID and a status, on DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class WFInstanceDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int DocTypeCode { get; set; }

        [DataMember]
        public string DocumentCode { get; set; }

        [DataMember]
        public int DocumentID { get; set; }

        /// <summary>
        /// A non-nullable Guid, so it holds Guid.Empty if never set.
        /// </summary>
        [DataMember]
        public Guid InstanceId { get; set; }

        [DataMember]
        public int MsgTypeCode { get; set; }

        [DataMember]
        public int RequesterID { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public int WFTemplateID { get; set; }
    }
}
