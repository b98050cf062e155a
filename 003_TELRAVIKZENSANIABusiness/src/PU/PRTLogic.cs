/*
 * Writes a new status onto a PRT record: it loads the record through PRTManager, sets the field
 * and saves it back.
 */
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.DataAccess.PU.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.PU.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.PU
{
    /// <summary>
    /// 采购退货单 (PU_PRT)
    /// </summary>
    public class PRTLogic
    {
        /// <summary>
        /// 修改工作流状态时修改退货单状态
        /// </summary>
        /// <param name="prtId"></param>
        /// <param name="status"></param>
        public static void UpdatePRTStatus(int prtId, StatusValues status)
        {
            // An id of 0 means there is no record, so nothing is loaded or saved.
            if (prtId != 0)
            {
                PRTManager manager = new PRTManager();
                PRT prt = manager.LoadById(prtId);
                // The status is stored as the enum's underlying int.
                prt.Status = (int)status;
                manager.Update(prt);
            }
        }
    }
}
