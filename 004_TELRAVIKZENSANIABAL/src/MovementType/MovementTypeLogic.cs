/*
 * Caches all movement types, each with its language code, type code and name, in a static list
 * that later calls get back unless force is true, in which case the rows are reread and the list
 * is replaced.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.MovementType;
using TELRAVIK.Framework.DataAccess;
using System.Collections.Generic;
using System.Linq;


namespace TELRAVIK.ZENSANIA.Business.Configuration.MovementType
{
    /// <summary>
    /// MovementType logic that process business rule for MovementType
    /// </summary>
    public class MovementTypeLogic
    {
        private static object _locker = new object();
        private static List<MovementTypeDTO> cacheData = null;
        public static List<MovementTypeDTO> GetMovementType(bool force)
        {
            if(cacheData != null && force == false)
            {
                return cacheData;
            }
            using (var manager = new MovementTypeManager())
            {
                var result = manager.GetAll().Select(p => new MovementTypeDTO
                {
                    LanguageCode = p.LanguageCode,
                    MMTypeCode = p.MMTypeCode,
                    MMTypeName = p.MMTypeName
                }).ToList();
                // The lock covers the store and return; the cache check above runs without it, so
                // concurrent first calls may each read from the manager.
                lock(_locker)
                {
                    cacheData = result;
                    return result;
                }
            }
         }
    }
}
