/*
 * A named term text for an entity, with creation and update audit data, on
 * DataTransferObjectBase<int>.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class TradingTermDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// The serialized name is exactly CreateUserName, which differs from the CreatedUserName
        /// used by other records here; renaming the property changes the contract.
        /// </summary>
        [DataMember]
        public string CreateUserName { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public int EntityID { get; set; }

        /// <summary>
        /// Free text; no length or format rule applies here.
        /// </summary>
        [DataMember]
        public string TermContent { get; set; }

        [DataMember]
        public string TermName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
