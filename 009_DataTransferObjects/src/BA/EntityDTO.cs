/*
 * Describes one entity in a parent-child hierarchy: codes and names, location and currency codes,
 * grade and level, solution type and status, and links to parent, owner and legal entity, all
 * serialized as data members.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class EntityDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Nullable here, although ItemDTO and BPGroupDTO declare BGID as a plain int.
        /// </summary>
        [DataMember]
        public int? BGID { get; set; }

        [DataMember]
        public string CityCode { get; set; }

        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string EntityCode { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public int EntityType { get; set; }

        [DataMember]
        public int Grade { get; set; }

        [DataMember]
        public string InitFlag { get; set; }

        /// <summary>
        /// A bool here, whereas MenuDTO.IsBottom is a string.
        /// </summary>
        [DataMember]
        public bool IsBottom { get; set; }

        [DataMember]
        public int LegalEntityID { get; set; }

        [DataMember]
        public string LevelCode { get; set; }

        [DataMember]
        public int OwnerEntityID { get; set; }

        [DataMember]
        public int PCCode { get; set; }

        /// <summary>
        /// Nullable, so an entity with no parent can be sent as null rather than 0.
        /// </summary>
        [DataMember]
        public int? ParentEntityID { get; set; }

        /// <summary>
        /// A copy of the parent's name; this class does not keep it in step with ParentEntityID.
        /// </summary>
        [DataMember]
        public string ParentEntityName { get; set; }

        [DataMember]
        public string RegionCode { get; set; }

        [DataMember]
        public string ShortName { get; set; }

        [DataMember]
        public int SolutionType { get; set; }

        [DataMember]
        public int Status { get; set; }
    }
}
