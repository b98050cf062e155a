/*
 * Holds a size as just a code and a name, together with a comparer that treats two sizes as equal
 * when their SizeCode strings match, ignoring ID and name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class SizeSimpleDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string SizeCode { get; set; }

        [DataMember]
        public string SizeName { get; set; }
    }

    public class SizeSimpleDTOComparer : IEqualityComparer<SizeSimpleDTO>
    {
        public bool Equals(SizeSimpleDTO x, SizeSimpleDTO y)
        {
            return x.SizeCode == y.SizeCode;
        }

        /// <summary>
        /// Null codes hash to 0, which agrees with Equals treating two null codes as equal. For
        /// example, Distinct keeps only the first of several null-coded sizes.
        /// </summary>
        public int GetHashCode(SizeSimpleDTO obj)
        {
            return obj.SizeCode == null ? 0 : obj.SizeCode.GetHashCode();
        }
    }
}
