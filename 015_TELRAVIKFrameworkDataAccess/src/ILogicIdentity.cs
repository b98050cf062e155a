namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 业务对象的逻辑主键: 保存时这些属性的值不得与另一条记录相同
    /// </summary>
    public interface ILogicIdentity
    {
        string[] GetLogicIdentityPropertyNames();
    }
}
