/*
 * Holds one step of a pricing procedure, tied to it by PricingProcID, with a CalcTypeID and an
 * optional CalcMethod, StepNo and BaseStepNo. StepNo and BaseStepNo are nullable ints, and nothing
 * here checks that BaseStepNo names an existing step. InputProtected and Modified are strings, not
 * bools, so any text passes.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    [DataContract]
    [Serializable]
    public class PricingProcDetailDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int? BaseStepNo { get; set; }

        [DataMember]
        public int? CalcMethod { get; set; }

        [DataMember]
        public int CalcTypeID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserID { get; set; }

        [DataMember]
        public string InputProtected { get; set; }

        [DataMember]
        public string Modified { get; set; }

        [DataMember]
        public int PricingProcID { get; set; }

        [DataMember]
        public int? StepNo { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserID { get; set; }
    }
}
