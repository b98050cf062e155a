/*
 * Holds per-entity warehouse settings for an item: inventory manage type, inventory UM, lot and
 * serial control flags, pick method and WM group, keyed by EntityID with nullable item links.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.BA
{
    [DataContract]
    [Serializable]
    public class ItemWarehouseDataDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public int EntityID { get; set; }

        [DataMember]
        public int InvManageType { get; set; }

        [DataMember]
        public string InvUMCode { get; set; }

        /// <summary>
        /// A string flag, like IsSerialControl and like MaterialTypeDTO's flags, whereas
        /// ItemDTO.IsLotControl is a bool.
        /// </summary>
        [DataMember]
        public string IsLotControl { get; set; }

        [DataMember]
        public string IsSerialControl { get; set; }

        [DataMember]
        public int? ItemID { get; set; }

        /// <summary>
        /// A raw int code, like InvManageType and WMGroup; the contract does not restrict its
        /// values.
        /// </summary>
        [DataMember]
        public int PickMethod { get; set; }

        [DataMember]
        public int? StdItemID { get; set; }

        [DataMember]
        public int WMGroup { get; set; }
    }
}
