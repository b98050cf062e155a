/*
 * Caches all payment terms as id and name pairs in a static list. Checking, loading and storing
 * all happen under one lock, so a second caller waits and then gets the stored list instead of
 * reloading, unless force is true.
 */
using TELRAVIK.ZENSANIA.DataAccess.FI.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.PaymentTerm;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace TELRAVIK.ZENSANIA.Business.Configuration.PaymentTerm
{
    /// <summary>
    /// PaymentTerm logic that process business rule for PaymentTerm
    /// </summary>
    public class PaymentTermLogic
    {
        private static object _locker = new object();
        private static List<PaymentTermDTO> cacheData = null;
        public static List<PaymentTermDTO> GetPaymentTerm(bool force)
        {
            lock (_locker)
            {
                if(cacheData != null && force == false)
                {
                    return cacheData;
                }
                using (var manager = new PaymentTermManager())
                {
                    // The id comes from the row's Id; ToList reads everything before the manager
                    // is disposed.
                    var result = manager.GetAll().Select(p => new PaymentTermDTO
                    {
                        PaymentTermID = p.Id,
                        PaymentTermName = p.PaymentTermName
                    }).ToList();
                    cacheData = result;
                    return result;
                }
            }
        }
    }
}
