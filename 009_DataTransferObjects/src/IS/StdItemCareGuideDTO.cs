/*
 * Links a standard item ID to five care symbol codes, one each for wash, bleach, dry, dryclean and
 * iron. Each code is a plain string, and nothing here checks it against any symbol list.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemCareGuideDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string BleachSymbolCode { get; set; }

        [DataMember]
        public string DrySymbolCode { get; set; }

        [DataMember]
        public string DrycleanSymbolCode { get; set; }

        [DataMember]
        public string IronSymbolCode { get; set; }

        [DataMember]
        public int StdItemID { get; set; }

        [DataMember]
        public string WashSymbolCode { get; set; }
    }
}
