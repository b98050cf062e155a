/*
 * Holds a color as just a code and a name, together with a comparer that treats two colors as
 * equal when their ColorCode strings match, ignoring ID and name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class ColorSimpleDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ColorCode { get; set; }

        [DataMember]
        public string ColorName { get; set; }
    }

    public class ColorSimpleDTOComparer : IEqualityComparer<ColorSimpleDTO>
    {
        /// <summary>
        /// Compares codes with ordinal string equality, so "R01" and "r01" differ and two null
        /// codes match. Both arguments must be non-null, since the method reads ColorCode from
        /// each.
        /// </summary>
        public bool Equals(ColorSimpleDTO x, ColorSimpleDTO y)
        {
            return x.ColorCode == y.ColorCode;
        }

        public int GetHashCode(ColorSimpleDTO obj)
        {
            return obj.ColorCode == null ? 0 : obj.ColorCode.GetHashCode();
        }
    }
}
