namespace TELRAVIK.Framework.Common.Lookups
{
    public enum LineStatus
    {
        Open = 10,
        Allocated = 51,     //已分配
        Partial = 52,       //部分分配
        InTransit = 60,     //在途
        Complete = 80
    }

    public enum MovementTypeCodes
    {
        Batch = 60
    }

    public enum LegERPType
    {
        Purchase = 20       //业务伙伴关系: 供应商
    }

    public enum SolutionType
    {
        Online = 1
    }

    /// <summary>
    /// 库存调整单行状态
    /// </summary>
    public enum LineStatusValues
    {
        Open = (int)LineStatus.Open,
        PickConfirm = (int)LineStatus.Allocated  //已分配
    }

    /// <summary>
    /// 库存调整单行状态 (盘点生成)
    /// </summary>
    public enum InvAdjustLineStatus
    {
        Save = (int)LineStatus.Open
    }

    /// <summary>
    /// 移库的业务类型 (IM_InvTransfer.MMTypeCode)
    /// </summary>
    public enum MMTypeValues
    {
        MoveAssemble = (int)MovementTypeCodes.Batch
    }

    /// <summary>
    /// 库存调整的业务类型 (IM_InvAdjustment.MMTypeCode)
    /// </summary>
    public enum MMTypeCodeValues
    {
        Receipts = (int)MMType.IOverflow,    //报溢
        Issues = (int)MMType.IWriteoff       //报损
    }

    /// <summary>
    /// 库存调整原因 (IM_InvAdjustment.AdjustReason)
    /// </summary>
    public enum InvAdjustReasonCodeValues
    {
        PHCSlipGain = 10,       //盘盈
        PHCSlipLoss = 20        //盘亏
    }
}
