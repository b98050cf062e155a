/*
 * Invokes the static SqlSearchManager.AllocateAdjustmentItem with fixed arguments, ignoring its
 * outcome and asserting nothing, so only an exception would be observable.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common;

namespace TELRAVIK.ZENSANIA.DataAccess.UnitTests.Common
{
    public class StoredProcedureTest
    {
        public void UniqueResultTest()
        {
            TELRAVIK.ZENSANIA.DataAccess.SqlSearch.SqlSearchManager.AllocateAdjustmentItem(100075, "#.##", 100014);
        }
    }
}
