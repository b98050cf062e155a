/*
 * Describes one numbered segment of a flex code, pointing back to its parent by FlexCodeID, with
 * name, width, value, function name, value source and audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class FlexCodeSegmentDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int FlexCodeID { get; set; }

        [DataMember]
        public string FuncName { get; set; }

        [DataMember]
        public int SegmentNo { get; set; }

        [DataMember]
        public string SegmentValue { get; set; }

        /// <summary>
        /// A plain int; nothing here checks it against the length of SegmentValue.
        /// </summary>
        [DataMember]
        public int SegmentWidth { get; set; }

        /// <summary>
        /// The lower-case n is the exact serialized member name, so renaming the property changes
        /// the contract unless DataMember is given a Name.
        /// </summary>
        [DataMember]
        public string Segmentname { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }

        [DataMember]
        public int ValueSource { get; set; }
    }
}
