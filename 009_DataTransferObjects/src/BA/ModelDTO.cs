/*
 * Holds one model's code and name together with an ApplicationCode, the same code field that
 * MenuDTO carries.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ModelDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ApplicationCode { get; set; }

        [DataMember]
        public string ModelCode { get; set; }

        [DataMember]
        public string ModelName { get; set; }
    }
}
