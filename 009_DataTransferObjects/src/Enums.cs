namespace TELRAVIK.ZENSANIA.DataTransferObjects
{
    public class Enums
    {
        /// <summary>
        /// 是否 (业务对象中以 "Y"/"N" 保存的标志, 如 BA_ItemVendor.IsPrimary)
        /// </summary>
        public enum YesOrNo
        {
            Y,
            N
        }
    }

    /// <summary>
    /// 物料类型 (BA_Item.ItemType)
    /// </summary>
    public enum ItemType
    {
        Multiple = 1    //有款色码的物料
    }
}
