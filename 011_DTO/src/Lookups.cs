/*
 * Lookup nests three serializable enums that hold authority kinds, authority classes and selection
 * states as integer codes.
 */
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
            User,
            /// <summary>
            /// 4 matches the implicit value after User; the aliases below reuse 2, 0 and 1, so
            /// those values map back to two names.
            /// </summary>
            Privilege = 4,
            Group = UserGroup,
            System = PCCode,
            Company = Entity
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
            All,
            Selected,
            UnSelected,
            /// <summary>
            /// Unselect is 5, not equal to UnSelect at 0.
            /// </summary>
            Unselect,
            None,
            Temporary,
            Available
        }
    }
}
