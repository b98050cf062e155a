/*
 * Pairs a standard item ID with a single color code string, so an item with several colors needs
 * one object per color.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.IS
{
    [DataContract]
    [Serializable]
    public class StdItemColorDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string ColorCode { get; set; }

        [DataMember]
        public int StdItemID { get; set; }
    }
}
