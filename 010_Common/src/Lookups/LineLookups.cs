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
}
