using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.EC
{
    [DataContract]
    [Serializable]
    public class OfferPriceDTO
    {
    }
}
