/*
 * Describes a color group by its code and name, on top of DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class ColorGroupDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ColorGroupCode { get; set; }

        [DataMember]
        public string ColorGroupName { get; set; }
    }
}
