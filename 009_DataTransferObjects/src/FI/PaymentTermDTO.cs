/*
 * Plain lookup record of a payment term's ID, code and name, with no base class and no logic.
 */
using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.FI
{
    [DataContract]
    [Serializable]
    public class PaymentTermDTO
    {
        [DataMember]
        public string PaymentTermCode { get; set; }

        [DataMember]
        public int PaymentTermID { get; set; }

        [DataMember]
        public string PaymentTermName { get; set; }
    }
}
