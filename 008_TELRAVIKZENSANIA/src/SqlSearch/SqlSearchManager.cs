/*
 * Runs the AllocateAdjustmentItem stored procedure for one adjustment id and turns a failure code
 * into an exception. The single result row maps onto AllocateItemReslut, whose ErrorCode decides
 * the outcome.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataAccess;

namespace TELRAVIK.ZENSANIA.DataAccess.SqlSearch
{
    [DataContract]
    public class AllocateItemReslut{
        [DataMember]
        public int ErrorCode { set; get; }

        [DataMember]
        public string ErrorMessage { set; get; }
    }

    public class SqlSearchManager
    {
        public static void AllocateAdjustmentItem(int invAdjustmentID,string qtyFormat, int currentUserID)
        {
            var pars=new Dictionary<string, object>();
            pars.Add("InvAdjustmentID",invAdjustmentID);
            pars.Add("QtyFormat",qtyFormat);
            pars.Add("UserID", currentUserID);
            AllocateItemReslut reslut = StoredProcedureHelper.ExecuteUniqueResult<AllocateItemReslut>("AllocateAdjustmentItem",pars);
            // Any nonzero ErrorCode throws InsufficientInventoryException without passing on
            // ErrorMessage, while zero returns normally.
            if (reslut.ErrorCode != 0)
            {
                throw (new TELRAVIK.Framework.Exception.Business.InsufficientInventoryException());
            }
        }

    }
}
