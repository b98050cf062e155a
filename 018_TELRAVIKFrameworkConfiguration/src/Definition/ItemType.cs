namespace TELRAVIK.Framework.Configuration.Definition
{
    /// <summary>
    /// 物料类型 (BA_Item.ItemType)
    /// </summary>
    public enum ItemType
    {
        Item = 1    //有款色码的物料
    }
}
