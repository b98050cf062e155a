/*
 * Data contract for an authority record, with object and source fields. It comes with a comparer
 * that matches records on SourceID alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class AuthorityDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int ObjectID { get; set; }

        [DataMember]
        public Lookup.AuthorityType ObjectType { get; set; }

        /// <summary>
        /// This is null when there is no source authority, and it is a value separate from
        /// SourceID.
        /// </summary>
        [DataMember]
        public int? SourceAuthorityID { get; set; }

        [DataMember]
        public string SourceCode { get; set; }

        [DataMember]
        public int SourceID { get; set; }

        [DataMember]
        public string SourceName { get; set; }

        [DataMember]
        public string SourceType { get; set; }
    }

    public class AuthorityDTOComparer : IEqualityComparer<AuthorityDTO>
    {
        /// <summary>
        /// Only SourceID is compared, so two records with different Id values but SourceID 5 each
        /// count as duplicates in Distinct. A null argument throws.
        /// </summary>
        public bool Equals(AuthorityDTO x, AuthorityDTO y)
        {
            return x.SourceID == y.SourceID;
        }

        /// <summary>
        /// Hashes the same field that Equals compares, keeping the two consistent for hash-based
        /// sets.
        /// </summary>
        public int GetHashCode(AuthorityDTO obj)
        {
            return obj.SourceID.GetHashCode();
        }
    }
}
