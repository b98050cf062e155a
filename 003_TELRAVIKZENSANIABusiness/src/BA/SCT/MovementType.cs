/*
 * Returns every movement type as a DTO list, reading all records through
 * MovementTypeManager.GetAll with no filter or paging and mapping each one with
 * MovementTypeFactory.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    /// <summary>
    /// 异动类型业务逻辑类
    /// </summary>
    public class MovementTypeLogic
    {
        public static List<MovementTypeDTO> GetAllMovementTypes()
        {
            MovementTypeManager mtMgr = new MovementTypeManager();
            List<MovementTypeDTO> results = mtMgr.GetAll().Select(p => MovementTypeFactory.ConvertDomainToDTO(p)).ToList<MovementTypeDTO>();
            return results;
        }
    }
}
