/*
 * Pairs a standard item ID with a single size code string, so an item needs one object for each of
 * its sizes.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemSizeDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string SizeCode { get; set; }

        [DataMember]
        public int StdItemID { get; set; }
    }
}
