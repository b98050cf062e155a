/*
 * Carries the next value of a sequence for a given segment string and an optional entity.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class FlexCodeSequenceValueDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Nullable, so a value not tied to any entity travels as null.
        /// </summary>
        [DataMember]
        public int? EntityID { get; set; }

        /// <summary>
        /// A long, which matches the long StartValue and MaxValue of FlexCodeSequenceDTO.
        /// </summary>
        [DataMember]
        public long NextVal { get; set; }

        [DataMember]
        public string SegmentStr { get; set; }

        [DataMember]
        public int SequenceID { get; set; }
    }
}
