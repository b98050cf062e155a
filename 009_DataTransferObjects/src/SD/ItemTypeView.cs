namespace TELRAVIK.ZENSANIA.DataTransferObjects.SD
{
    /// <summary>
    /// 物料类型 (BA_Item.ItemType)
    /// </summary>
    public enum ItemTypeView
    {
        ItemTypeStyle = 1   //有款色码的物料
    }
}
