/*
 * Names an accounting period as a year and a period number under SOBID; all three are plain ints
 * that default to 0.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.FI
{
    [DataContract]
    [Serializable]
    public class AccountingPeriodDTO
    {
        [DataMember]
        public int AccPeriod { get; set; }

        [DataMember]
        public int AccYear { get; set; }

        [DataMember]
        public int SOBID { get; set; }
    }
}
