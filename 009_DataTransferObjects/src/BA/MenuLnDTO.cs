/*
 * Holds one language's name and description for a menu, pointing back to it by MenuID and tagged
 * with a LanguageCode; MenuDTO.Langs holds a list of these.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class MenuLnDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string MenuDesc { get; set; }

        [DataMember]
        public int MenuID { get; set; }

        [DataMember]
        public string MenuName { get; set; }
    }
}
