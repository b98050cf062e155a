namespace TELRAVIK.Framework.Common.Lookups
{
    /// <summary>
    /// 地址角色 (AddressRoleType)
    /// </summary>
    public enum AddressRoleType
    {
        Default = 10,
        ShipFrom = 20,      //发货地址
        ShipTo = 30,        //收货地址
        BillTo = 40         //开票地址
    }

    /// <summary>
    /// 联系人角色 (ContactRoleType), 也是工作组类型 (WorkGroupType)
    /// </summary>
    public enum ContactRoleTypeEnum
    {
        SellerContactRole = 10,     //销售
        Procurement = 20            //采购
    }

    /// <summary>
    /// 工作组类型 (WorkGroupType) 中的动作组
    /// </summary>
    public enum ActionGroupType
    {
        Users2Transportcapacityaffect = 30,     //运力 (Groups4Ca2Vsl)
        QuoteRecipientGroup = 40                //报价接收组 (QuoteRecipientGroups)
    }

    /// <summary>
    /// 供应商类型: 值为业务伙伴关系 (BA_BP.GlobalPRCode)
    /// </summary>
    public enum SupplierType
    {
        HeadQuarter = 20
    }
}
