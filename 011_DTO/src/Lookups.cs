using System;
using System.Runtime.Serialization;

namespace TELRAVIK.Framework.DataTransferObjects
{
    [Serializable]
    [DataContract]
    public class Lookup
    {
        [Serializable]
        public enum AuthorityType
        {
            PCCode,
            Entity,
            UserGroup,
            User
        }

        [Serializable]
        public enum AuthorityClass
        {
            Role,
            Privilege
        }

        [Serializable]
        public enum SelectOption
        {
            UnSelect,
            Select,
            All
        }
    }
}
