/*
 * Caches all movement reasons, each with its codes, name, id and language code, in a static list.
 * The cached list is returned while it exists and force is false; otherwise rows are reread from
 * the manager and the new list replaces the old one.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementReason;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace TELRAVIK.ZENSANIA.Business.Configuration.MovementReason
{
    /// <summary>
    /// MovementReason logic that process business rule for MovementReason
    /// </summary>
    public class MovementReasonLogic
    {
        private static object _locker = new object();
        private static List<MovementReasonDTO> cacheData = null;
        public static List<MovementReasonDTO> GetMovementReason(bool force)
        {
            if(cacheData != null && force == false)
            {
                return cacheData;
            }
            using (var manager = new MovementReasonManager())
            {
                // The list is fully read here, inside the using block, before the manager is
                // disposed.
                var result = manager.GetAll().Select(p => new MovementReasonDTO
                {
                    MMTypeCode = p.MMTypeCode,
                    MMReasonCode = p.MMReasonCode,
                    DocTypeCode = p.DocTypeCode,
                    MMReasonName = p.MMReasonName,
                    MovementReasonId = p.Id,
                    LanguageCode = p.LanguageCode
                }).ToList();

                // Only the store and return are locked, so concurrent first calls can each load
                // the data.
                lock(_locker)
                {
                    cacheData = result;
                    return result;
                }
            }
        }
    }
}
