/*
 * Reads inspection group assignments a page at a time, using the caller's filters, and converts
 * them to DTOs through the factory. It also applies a batch of client edits. The order of the
 * edits is fixed: deletions by Id run first, then each created row is converted and saved, then
 * each updated row.
 */
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace TELRAVIK.ZENSANIA.Business.QM
{
    public  class InspectionGroupAssignLogic
    {
        public static ZENSANIAList<InspectionGroupAssignDTO> GetInsGAssign(PagingOptions pagingOption, List<Filter> filters)
        {
            InspectionGroupAssignManager manager = new InspectionGroupAssignManager();
            return ZENSANIA.Business.Factory.QM.InspectionGroupAssignFactory.ConvertDomainToDTO(manager.GetByCriteria(pagingOption, filters));
        }

        public static void SaveInsGAssign(ZENSANIARecords<InspectionGroupAssignDTO> recorders)
        {
            InspectionGroupAssignManager InvGAssignManager = new InspectionGroupAssignManager();
            // Only the Ids of deleted records are passed on, and this happens before any save in
            // the batch.
            InvGAssignManager.Delete(recorders.Deleted.Select(p => p.Id));
            // Created and updated rows both go through the same Save call. Nothing here marks
            // which of the two a row is.
            recorders.Created.Select(p =>Factory.QM.InspectionGroupAssignFactory. ConvertDTOToDomain(p)).Each(p => { InvGAssignManager.Save(p); });
            recorders.Updated.Select(p => Factory.QM.InspectionGroupAssignFactory.ConvertDTOToDomain(p)).Each(p => { InvGAssignManager.Save(p); });
        }
    }
}
