using System;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA.OS
{
    [DataContract]
    [Serializable]
    public class OrgStructDTO
    {
    }
}
