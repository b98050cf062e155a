/*
 * An integer PaymentTermID with a PaymentTermName string, both serialized as data-contract
 * members.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm
{
    [DataContract]
	public class PaymentTermDTO
    {
        [DataMember]
		public int PaymentTermID { get; set; }

        [DataMember]
		public string PaymentTermName { get; set; } 
    }
}
