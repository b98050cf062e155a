/*
 * Describes one KPI with code, name and type, a formula and target value as strings, a value
 * option, a sort order, an optional link to a standard task with the task's name, and a check
 * flag.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class KPIDTO : DataTransferObjectBase<int>
    {
        /// <summary>
        /// Stored as text; nothing here parses or evaluates it.
        /// </summary>
        [DataMember]
        public string Formula { get; set; }

        [DataMember]
        public bool IsCheck { get; set; }

        [DataMember]
        public string KPICode { get; set; }

        [DataMember]
        public int KPIID { get; set; }

        [DataMember]
        public string KPIName { get; set; }

        [DataMember]
        public int KPIType { get; set; }

        [DataMember]
        public string KPITypeName { get; set; }

        [DataMember]
        public int KPIValueOption { get; set; }

        [DataMember]
        public int SortNo { get; set; }

        /// <summary>
        /// Nullable, so a KPI without a task sends null; TaskName is a separate string that this
        /// class does not tie to it.
        /// </summary>
        [DataMember]
        public int? StdTaskID { get; set; }

        /// <summary>
        /// A string, so a target must be parsed before any numeric comparison.
        /// </summary>
        [DataMember]
        public string TargetValue { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public string ValueTypeName { get; set; }
    }
}
