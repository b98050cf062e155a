using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.PU
{
    [DataContract]
    [Serializable]
    public class PUHistoryPriceDTO
    {
    }
}
