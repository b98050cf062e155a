/*
 * Three serialized string members (a currency code, a language code and a currency name), each
 * null until set.
 */
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Currency
{
    [DataContract]
	public class CurrencyDTO
    {
        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string CurrencyName { get; set; }
    }
}
