/*
 * Links a PRTypeID to a PUGroupCode with optional comments, each serialized by property name.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PRTypeAssignDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int PRTypeID { get; set; }

        /// <summary>
        /// An int despite the Code suffix.
        /// </summary>
        [DataMember]
        public int PUGroupCode { get; set; }
    }
}
