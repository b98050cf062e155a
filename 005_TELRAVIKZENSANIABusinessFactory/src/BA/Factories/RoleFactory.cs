/*
 * Builds a RoleDTO from a Role domain object by copying its fields and flattening the Entity
 * reference to its id, returning null for a null role.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.BA.Factories
{
    public class RoleFactory
    {
        public static RoleDTO ConvertDomainToDTO(Role role)
        {
            if (role == null) return null;

            RoleDTO _dtoRole = new RoleDTO()
            {
                RoleCode = role.RoleCode,
                RoleDesc = role.RoleDesc,
                EntityID = role.Entity.Id,
                Id = role.Id,
                RoleName = role.RoleName,
                Status = role.Status,
                UpdatedDate = role.UpdatedDate
            };

            return _dtoRole;
        }
    }
}
