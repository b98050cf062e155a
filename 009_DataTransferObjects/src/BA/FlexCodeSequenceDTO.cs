/*
 * Configures a numeric sequence attached to a segment: start, maximum and increment values, a
 * cycle flag, a scope type and a byte IncludeSegment flag, plus audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class FlexCodeSequenceDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// A byte rather than a bool, so any value from 0 to 255 can be represented.
        /// </summary>
        [DataMember]
        public byte IncludeSegment { get; set; }

        [DataMember]
        public int Increments { get; set; }

        /// <summary>
        /// A string flag, unlike the byte IncludeSegment beside it.
        /// </summary>
        [DataMember]
        public string IsCycle { get; set; }

        /// <summary>
        /// A long, as is StartValue, while Increments is an int, so the range can exceed Int32 but
        /// a single step cannot.
        /// </summary>
        [DataMember]
        public long MaxValue { get; set; }

        [DataMember]
        public int ScopeType { get; set; }

        [DataMember]
        public int SegmentID { get; set; }

        [DataMember]
        public long StartValue { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
