/*
 * Defines lookup enums for message channels, order roles, priorities, inventory movement types,
 * units of measure, document statuses and workflow instance results. Most members carry explicit
 * integer codes, and several enums use Description attributes for display text. Many members are
 * aliases that share another member's value, so they are the same value at runtime.
 */
using System;
using System.ComponentModel;

namespace TELRAVIK.Framework.Common.Lookups
{
    public enum MsgCenterChannel
    {
        [Description("任务")]
        MyTask = 10,
        [Description("未读消息")]
        MyNotice = 20,
        [Description("群发消息")]
        Announment = 30,
        [Description("销售排行")]
        TopProductSales = 40,
        [Description("客户排行")]
        TopCustomerSales = 50,
        [Description("销售汇总")]
        SalesSummary = 60
    }
    public enum OrderRoleType
    {
        Sale=10,    //销售
        Purchase=20,      //采购
        SaleReturn=30,      //销售退货
        PurchaseReturn=40,    //采购退货
    }    
    public enum PriorityType
    {
        [Description("高")]
        High = 10,
        [Description("中")]
        Middle = 20,
        /// <summary>
        /// Normal is an alias of Middle (20) and has no Description attribute of its own. Because
        /// two names share 20, Enum.ToString on that value may return either name.
        /// </summary>
        Normal = Middle,
        [Description("低")]
        Low = 30
    }
    public enum MMType
    {
        IOverflow=10,	//报溢
        IWriteoff=20,	//报损
        MReceipt=30,	//组装领料
        MDelivery=40,	//组装产出
        ITransfer=50,	//移库
        LAdjust=60,	//拆零
        LTransfer=70,	//并零
        IBorrow=80,  //借用入库
        IReserve=90,  //预留
        //-------采购业务类型
	    GoodReceipt =100,   //直接进货
	    PurchaseReturn =110,//采购退货（从仓库直接退货给供应商）
	    SalesDelivery =120, //直接销售
	    SalesReturn =130,   //销售退货
        //-------库存调整
        ReceiptIntoStock = IOverflow,   //入库
        IssueOutStock = IWriteoff,      //出库
        TransferInventory = ITransfer,  //移库
        AdjustInventory = 140,          //库存调整
    }
    public enum UMType
    {
        [Description("无标准计量单位")]
        Nonstandard = 0,
        [Description("重量")]
        Weight = 20,
        [Description("长度")]
        Length = 10,    //米
        [Description("体积")]
        Volume = 30     //L
    }
    public enum StatusValues
    {
        // 约定订单从10开始
        Cancelled = 0,
        Entered = 10,
        EnterFulfilled = 19,	//待补齐
        Pending = 20,			//待同意
        Stopped = 23,           //终止
        Unused = 27,			//不可用（用于单据人工关闭）
        Inactive = 28,
        Rejected = 29,			//拒绝
        Approved = 30,			//已同意
        Hold = 39,		        //Hold
        //Receipt
        Opened = 40,
        Active=41,
        ToBeInspected=42,               //待检验
        Used=43,				// 已经被使用
        Refused = 49,			//拒绝收货
        Accepted = 50,			//已接收
        Allocated = 51,			//已分配仓
        InAllocated = 52,		//未分配仓
        //检验
        Inspecting = 62,        //检验中
        InspectionDone = 72,    //检验已完成
        InspectionPending = 75,	//检验待完成
        //---------------------------------
        InProgress = 60,   //正在执行
        StocktakeStart    	  = 61,//盘点开始 
        DeliveryFulfilled = 70,	    //发货已完成（已有全部数量的发货指示）
        StocktakeEnd = 71,      //盘点结束
        Complete = 80,		//完成
        Closed = 90,			//已关闭
        //---------------------------------
        New = Entered,
        Draft = Entered,
        Preliminary = Entered,
        InitialStatus = Entered,
        Committed = Pending,    //已提交, 待同意
        Submit = Pending,
        PendingReview = Pending,
        ApprovedByFinance = Approved,
        ArgeeToPurchase = Approved,     //同意采购
        OnHold = Hold,
        Ordered = Opened,               //已下单
        Received = Accepted,            //已接收
        ReceiptAccepted = Accepted,
        ReceiptRejected = Refused,
        ConfirmedOffer = Accepted,
        Started = InProgress,
        Inspected = InspectionDone,
        Completed = Complete,
        Cancel = Cancelled,
        Close = Closed,
    }

    [Serializable]
    public enum WFInstanceStatusType
    {
        /// <summary>
        /// Unknown is set to 0. The members after it take 1, 2 and 3 by position, so inserting or
        /// reordering members changes their stored values.
        /// </summary>
        [Description("未知")]
        Unknown=0,
        [Description("成功")]
        Success,
        [Description("失败")]
        Failed,
        [Description("正在执行")]
        InProcess
    }
}
