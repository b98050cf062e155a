/*
 * Holds one UM code with name, description, type and language, a decimal Factor, base and default
 * markers, and creation and update audit stamps.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class GlobalUMCodeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        /// <summary>
        /// A decimal keeps the factor exact in base ten (0.1 stays 0.1, where a double would not);
        /// unset, it is 0.
        /// </summary>
        [DataMember]
        public decimal Factor { get; set; }

        [DataMember]
        public string IsBase { get; set; }

        /// <summary>
        /// Spelled IsDeflaut, and that spelling is the serialized member name; it is a bool while
        /// IsBase beside it is a string.
        /// </summary>
        [DataMember]
        public bool IsDeflaut { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public string UMDesc { get; set; }

        [DataMember]
        public string UMName { get; set; }

        [DataMember]
        public int UMType { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
