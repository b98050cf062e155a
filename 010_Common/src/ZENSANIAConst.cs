namespace TELRAVIK.Framework.Common
{
    /// <summary>
    /// ZENSANIA 常量
    /// </summary>
    public static class ZENSANIAConst
    {
        /// <summary>
        /// 仓库的库位管理方式 (BA_Warehouse.LocationAdminType)
        /// </summary>
        public enum LocationAdminType
        {
            Unknown = -1,
            None = 0,               //不使用库位
            NotUseLocation = 0,
            Yes = 1                 //使用库位
        }

        /// <summary>
        /// 选项级别 (BA_Option.OptionLevel)
        /// </summary>
        public enum Option_Level
        {
            Framework = 10,
            Entity = 20,
            Warehouse = 30,
            StorageArea = 40
        }

        /// <summary>
        /// 物料的业务数据类型
        /// </summary>
        public enum ProdData_Type
        {
            WarehouseData = 10,
            PurchaseData = 20
        }

        /// <summary>
        /// 订单行状态 (移库)
        /// </summary>
        public enum OrderLineStatusCode
        {
            UNALLOCATED = 10,       //未分配
            TRANSFER_OUT = 60,      //已移出 (在途)
            TRANSFER_IN = 80        //已移入
        }
    }
}
