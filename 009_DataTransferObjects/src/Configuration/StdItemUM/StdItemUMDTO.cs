/*
 * Links a StdItemID to a UMCode with two decimal factors, Factor1 and Factor2, all serialized; the
 * decimals read 0 until set.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.StdItemUM
{
    [DataContract]
	public class StdItemUMDTO
    {
        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string UMCode { get; set; }

        [DataMember]
        public decimal Factor1 { get; set; }

        [DataMember]
        public decimal Factor2 { get; set; }        
    }
}
