/*
 * Flat serializable record of one menu entry: identifiers, display text, URL, application code and
 * ordering numbers. It has no logic, and its int fields read 0 when unset.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserMenuDTO
    {
        [DataMember]
        public int MenuId { get; set; }

        [DataMember]
        public int ParentMenuId { get; set; }

        [DataMember]
        public string MenuCode { get; set; }

        [DataMember]
        public string MenuName { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string ApplicationCode { get; set; }

        [DataMember]
        public int Grade { get; set; }

        [DataMember]
        public int Sequence { get; set; }

        /// <summary>
        /// This is a string, not a bool, so readers must compare its text value.
        /// </summary>
        [DataMember]
        public string IsBottom { get; set; }
    }
}
