namespace TELRAVIK.Framework.Configuration
{
    /// <summary>
    /// 系统选项
    /// </summary>
    public class OptionsHelper
    {
        internal OptionsHelper()
        {
        }

        /// <summary>
        /// Membership 中的用户名: 业务组 (BG) 编码与用户名, 以 '\' 相连, 如 "BG01\ann"
        /// </summary>
        public string GetMemberShipUser(string bgCode, string userName)
        {
            return bgCode + "\\" + userName;
        }
    }
}
