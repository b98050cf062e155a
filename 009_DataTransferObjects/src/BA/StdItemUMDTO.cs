/*
 * One unit of measure for a standard item, on DataTransferObjectBase<int>. It holds a unit code
 * and name, two decimal factors, a byte Scale, comments and base-unit markers.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class StdItemUMDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Base status appears twice, as the string BaseFlag and the bool IsBase. They are
        /// independent members, so a sender must set both for readers of either one to agree.
        /// </summary>
        [DataMember]
        public string BaseFlag { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public decimal Factor1 { get; set; }

        [DataMember]
        public decimal Factor2 { get; set; }

        [DataMember]
        public bool IsBase { get; set; }

        /// <summary>
        /// A byte, so it can only hold 0 to 255.
        /// </summary>
        [DataMember]
        public byte Scale { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public string UMName { get; set; }
    }
}
