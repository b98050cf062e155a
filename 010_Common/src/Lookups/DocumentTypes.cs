namespace TELRAVIK.Framework.Common.Lookups
{
    /// <summary>
    /// 单据类型: 值为 BA_DocumentType 的单据类型编码 (DocTypeCode)
    /// </summary>
    public enum DocumentTypes
    {
        Warehouse = 101,
        Announcement = 102,
        InvAdjustment = 200,            //库存调整
        InventoryAdjustment = 200,
        InvTransfer = 201,              //库存转移
        Transfer = 201,
        IMTransfer = 201,
        PHCSlip = 202,                  //盘点单
        PU_PurchaseReq = 203,           //申购单
        PU_Order = 204,                 //采购订单
        PU_GR = 205,                    //收货单
        GR = 205,
        PU_PRT = 206,                   //采购退货
        PartReturn = 206,
        PU_Offer = 207,
        PU_Inspection = 208
    }
}
