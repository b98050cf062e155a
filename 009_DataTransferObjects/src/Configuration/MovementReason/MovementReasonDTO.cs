/*
 * Combines an MMTypeCode, an MMReasonCode and a DocTypeCode with a reason name, a MovementReasonId
 * and a language code, all serialized.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason
{
    [DataContract]
	public class MovementReasonDTO
    {
        [DataMember]
        public int MMTypeCode { get; set; }

        [DataMember]
        public int MMReasonCode { get; set; }

        [DataMember]
        public int DocTypeCode { get; set; }

        [DataMember]
        public string MMReasonName { get; set; }

        /// <summary>
        /// An int, so it reads 0 when not sent.
        /// </summary>
        [DataMember]
        public int MovementReasonId { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }
    }
}
