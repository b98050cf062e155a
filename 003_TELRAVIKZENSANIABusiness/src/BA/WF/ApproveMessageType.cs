/*
 * Defines six message kinds, numbered 0 to 5 in declaration order.
 */
namespace TELRAVIK.ZENSANIA.Business.BA.WF
{
    public enum ApproveMessageType
    {
        Init,
        Notice,
        Approve,
        Reject,
        Success,
        Failed
    }
}
