/*
 * Pairs a generated FlexCode string with an integer ErrorCode, so a caller receives both status
 * and value in one serialized object.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class FlexCodeResultDTO
    {
        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string FlexCode { get; set; }
    }
}
