/*
 * Pairs an AttrNo/Name record with a comparer that treats two records as equal when their AttrNo
 * values match. The comparer is meant for hash-based sets or LINQ Distinct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class NewFamilyDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int AttrNo { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    public class NewFamilyDetailDTOComparer : IEqualityComparer<NewFamilyDetailDTO>
    {
        public bool Equals(NewFamilyDetailDTO x, NewFamilyDetailDTO y)
        {
            // Name is ignored, so {AttrNo=3, Name="A"} and {AttrNo=3, Name="B"} count as equal and
            // Distinct keeps only the first. Both arguments must be non-null, because reading
            // AttrNo on null throws NullReferenceException.
            return x.AttrNo == y.AttrNo;
        }

        public int GetHashCode(NewFamilyDetailDTO obj)
        {
            // The hash uses AttrNo alone, matching Equals; if Equals ever compares more members,
            // this must change with it.
            return obj.AttrNo.GetHashCode();
        }
    }
}
