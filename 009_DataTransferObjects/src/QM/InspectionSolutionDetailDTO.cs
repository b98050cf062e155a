/*
 * Template step of an inspection solution, giving StdTaskID, task name and description, and its
 * position by SortNo.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionSolutionDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int InspectionSolutionID { get; set; }

        [DataMember]
        public int SortNo { get; set; }

        /// <summary>
        /// A string here, unlike the int Status of InspectionSolutionDTO.
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public int StdTaskID { get; set; }

        [DataMember]
        public string TaskDesc { get; set; }

        [DataMember]
        public string TaskName { get; set; }
    }
}
