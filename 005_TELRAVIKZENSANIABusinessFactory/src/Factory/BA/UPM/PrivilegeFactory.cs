/*
 * Converts privileges between the domain object and PrivilegeDTO. Domain-to-DTO flattens the
 * parent privilege to a nullable id. DTO-to-domain loads the stored privilege when the id is
 * positive, otherwise creates one, then copies the code, name, type and id.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.UPM
{
    public class PrivilegeFactory
    {
        /// <summary>
        /// Convert Privilege Domain to PrivilegeDTO
        /// </summary>
        /// <param name="_domain">Domain data</param>
        /// <returns>DTO data</returns>
        public static PrivilegeDTO ConvertDomainToDTO(Privilege _domain)
        {
            if (_domain == null) return null;

            PrivilegeDTO _dto = new PrivilegeDTO()
            {
                Id = _domain.Id,
                PrivilegeCode = _domain.PrivilegeCode,
                PrivilegeName = _domain.PrivilegeName,
                PrivilegeType = _domain.PrivilegeType,
                ParentPrivID = (_domain.ParentPrivPrivilege == null) ? (int?)null : _domain.ParentPrivPrivilege.Id
            };
            return _dto;
        }

        /// <summary>
        /// Convert PrivilegeDTO to Privilege Domain
        /// </summary>
        /// <param name="_dto">PrivilegeDTO</param>
        /// <returns>Privilege Domain</returns>
        public static Privilege ConvertDTOToDomain(PrivilegeDTO _dto)
        {
            if (_dto == null) return null;
            Privilege _domain = new Privilege();
            // Only a positive Id loads from storage; any other Id keeps the new object.
            if (_dto.Id > 0)
            {
                PrivilegeManager privilegeManager = new PrivilegeManager();
                _domain = privilegeManager.LoadById(_dto.Id);
            }

            // Id is always overwritten from the DTO. The parent privilege is not set here, so a
            // loaded privilege keeps its stored parent and a new one has none.
            _domain.Id = _dto.Id;
            _domain.PrivilegeCode = _dto.PrivilegeCode;
            _domain.PrivilegeName = _dto.PrivilegeName;
            _domain.PrivilegeType = _dto.PrivilegeType;

            return _domain;
        }
    }
}
