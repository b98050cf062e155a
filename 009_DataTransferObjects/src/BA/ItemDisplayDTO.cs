/*
 * Carries an item's color and size codes and names, its bar code and standard item links, and
 * nests a comparer that treats two instances as equal when their color and size codes match, so
 * hash-based sets or Distinct calls collapse items sharing both.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemDisplayDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public string ColorCode { get; set; }

        [DataMember]
        public string ColorName { get; set; }

        [DataMember]
        public string ItemBarCode { get; set; }

        [DataMember]
        public string ItemCode { get; set; }

        [DataMember]
        public string SizeCode { get; set; }

        [DataMember]
        public string SizeName { get; set; }

        [DataMember]
        public string StdItemCode { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        /// <summary>
        /// Not a data member; it ignores every field except ColorCode and SizeCode, so items that
        /// differ only in ItemCode or bar code compare equal.
        /// </summary>
        public class ItemDisplayDTOComparer : IEqualityComparer<ItemDisplayDTO>
        {
            public bool Equals(ItemDisplayDTO x, ItemDisplayDTO y)
            {
                // Uses ordinal string equality; both arguments are dereferenced, so a null DTO
                // throws NullReferenceException, while a null code equals only another null code.
                return x.ColorCode == y.ColorCode && x.SizeCode == y.SizeCode;
            }

            public int GetHashCode(ItemDisplayDTO obj)
            {
                // Hashes the joined key, so ColorCode RD with SizeCode M hashes "RD/M"; null codes
                // concatenate as empty, so null and "" hash alike, which still gives equal objects
                // equal hashes.
                return (obj.ColorCode + "/" + obj.SizeCode).GetHashCode();
            }
        }
    }
}
