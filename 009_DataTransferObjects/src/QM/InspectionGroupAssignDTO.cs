/*
 * Assigns an inspection group, given by integer code and name, to an InspectionSolutionID under a
 * version string.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionGroupAssignDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int InspectionGroupCode { get; set; }

        [DataMember]
        public string InspectionGroupName { get; set; }

        [DataMember]
        public int InspectionSolutionID { get; set; }

        /// <summary>
        /// Free text; no format or ordering is enforced.
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }
}
