/*
 * Holds the lifecycle dates of a standard item and its listing year. All of them are nullable, so
 * each can be left unknown, and nothing orders the dates against one another.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemLifeDTO
    {
        [DataMember]
        public DateTime? DecommisionDate { get; set; }

        [DataMember]
        public DateTime? DesignDate { get; set; }

        [DataMember]
        public DateTime? LaunchDate { get; set; }

        [DataMember]
        public int? ListingYear { get; set; }

        [DataMember]
        public DateTime? ReleaseDate { get; set; }
    }
}
