/*
 * Describes one menu node in a tree: code, text, URL and sequence, a nullable parent link with the
 * parent's text, a grade and bottom flag, per-language entries in Langs, a resource link, status
 * and audit stamps.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MenuDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ApplicationCode { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int Grade { get; set; }

        /// <summary>
        /// A string here but a bool in EntityDTO.IsBottom.
        /// </summary>
        [DataMember]
        public string IsBottom { get; set; }

        /// <summary>
        /// A concrete List of MenuLnDTO, each holding a MenuID and a LanguageCode; it may be null
        /// if the sender leaves it unset.
        /// </summary>
        [DataMember]
        public List<MenuLnDTO> Langs { get; set; }

        [DataMember]
        public string MenuCode { get; set; }

        [DataMember]
        public string MenuText { get; set; }

        /// <summary>
        /// Nullable, so a top-level menu sends null; ParentMenuText is a stored copy, not derived
        /// from this value.
        /// </summary>
        [DataMember]
        public int? ParentMenuID { get; set; }

        [DataMember]
        public string ParentMenuText { get; set; }

        [DataMember]
        public int? ResourceID { get; set; }

        /// <summary>
        /// A plain int that is 0 when unset, so menus with no sequence all tie at 0.
        /// </summary>
        [DataMember]
        public int Sequence { get; set; }

        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
