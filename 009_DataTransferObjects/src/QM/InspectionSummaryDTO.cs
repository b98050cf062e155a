using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.QM
{
    [DataContract]
    [Serializable]
    public class InspectionSummaryDTO
    {
    }
}
