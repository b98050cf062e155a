/*
 * Maps a domain Role onto a RoleDTO field by field, reducing the role's Entity reference to its
 * Id.
 */
using System;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using DomainObjects = TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.UPM
{
    public class RoleFactory
    {
        /// <summary>
        /// Convert Domain to DTO object
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public static RoleDTO ConvertDomainToDTO(DomainObjects.Role role)
        {
            // A null role yields null rather than an empty DTO.
            if (role == null)
                return null;
            RoleDTO RoleObjectDTO = new RoleDTO()
            {
                 RoleCode = role.RoleCode,
                 RoleDesc = role.RoleDesc,
                 EntityID = role.Entity.Id,
                 Id = role.Id,
                 RoleName = role.RoleName,
                 Status = role.Status
            };
            return RoleObjectDTO;
        }
    }
}
