/*
 * A plain pair of name and value strings, outside the framework base, holding one named parameter.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class FlexCodeParamDTO
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
