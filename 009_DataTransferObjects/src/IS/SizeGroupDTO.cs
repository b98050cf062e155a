/*
 * Describes a size group by its code and name. SizeDTO carries a matching SizeGroupID.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class SizeGroupDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string SizeGroupCode { get; set; }

        [DataMember]
        public string SizeGroupName { get; set; }
    }
}
