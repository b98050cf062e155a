namespace TELRAVIK.Framework.Common.Lookups
{
    /// <summary>
    /// 订单状态 (SD_Order.Status)
    /// </summary>
    public enum OrderStatus
    {
        Open = (int)StatusValues.Opened
    }

    /// <summary>
    /// 信用状态 (SD_Order.CreditStatus)
    /// </summary>
    public enum CreditStatus
    {
        Approved = (int)StatusValues.Approved
    }

    /// <summary>
    /// 订单行类型 (SD_OrderDetail.LineType)
    /// </summary>
    public enum LineType
    {
        Quantity = 10
    }

    /// <summary>
    /// 流程中的关联单据类型: 值为单据类型编码 (DocumentTypes)
    /// </summary>
    public enum FlowDocType
    {
        GR = (int)DocumentTypes.GR
    }

    /// <summary>
    /// 盘点单状态
    /// </summary>
    public enum BizOrderStatus
    {
        Started = (int)StatusValues.StocktakeStart,  //盘点开始
        Ended = (int)StatusValues.StocktakeEnd       //盘点结束
    }

    /// <summary>
    /// 状态 (用户、主体、仓库)
    /// </summary>
    public enum Status
    {
        Active = (int)StatusValues.Active,
        Enable = (int)StatusValues.Active
    }
}
