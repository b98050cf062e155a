/*
 * Integer codes for order events, mapped to event names by OrderServer.
 */
namespace TELRAVIK.ZENSANIA.Business.Workflow.Order.Enums
{
    public enum OrderEventType : int
    {
        OrderInit = 0,
        OrderNext = 1,
        OrderReject = 2,
        OrderCancel = 3
    }
}
