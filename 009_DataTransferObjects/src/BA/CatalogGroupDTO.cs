/*
 * Data contract for a catalog group. The class also serves as its own equality comparer, matching
 * groups by Id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class CatalogGroupDTO : DataTransferObjectBase<int>, IEqualityComparer<CatalogGroupDTO>
    {
        [DataMember]
        public int BGID { get; set; }

        [DataMember]
        public string CatalogGroupCode { get; set; }

        [DataMember]
        public string CatalogGroupName { get; set; }

        /// <summary>
        /// Any instance can act as the comparer, for example for Distinct, and neither x nor y may
        /// be null.
        /// </summary>
        public bool Equals(CatalogGroupDTO x, CatalogGroupDTO y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(CatalogGroupDTO obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
