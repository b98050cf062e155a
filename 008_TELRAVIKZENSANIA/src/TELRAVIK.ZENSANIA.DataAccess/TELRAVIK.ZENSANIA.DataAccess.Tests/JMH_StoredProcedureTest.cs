using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.Framework.Common.BusinessObjects;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.BusinessObjects.ServiceSet;
using TELRAVIK.Framework.Common.BusinessObjects.SearchSet;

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
