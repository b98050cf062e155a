/*
 * Converts authority records between the domain object and the DTO, and translates authority types
 * between the AuthorityType enum and one-letter codes. Domain-to-DTO also resolves the source's
 * code and name by loading the privilege or role that SourceType and SourceID point to.
 * DTO-to-domain loads the existing authority for a positive id, or creates a new one, and resolves
 * the optional source authority by id. The two ConvertAuthorityType overloads are the inverse
 * mappings used in both directions for ObjectType.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using static TELRAVIK.Framework.DataTransferObjects.Lookup;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA.UPM
{
    public class AuthorityFactory
    {
        

        /// <summary>
        /// Convert Authority Domain to AuthorityDTO
        /// </summary>
        /// <param name="domain">Domain data</param>
        /// <returns>DTO data</returns>
        public static AuthorityDTO ConvertDomainToDTO(Authority domain)
        {
            if (domain == null) return null;

            AuthorityDTO dto = new AuthorityDTO();
            dto.Id = domain.Id;
            dto.ObjectID = domain.ObjectID;
            // The overload chosen depends on the domain property's type, and the reverse mapping
            // uses the other overload, so ObjectType round-trips through one representation.
            dto.ObjectType = ConvertAuthorityType(domain.ObjectType);
            dto.SourceID = domain.SourceID;
            dto.SourceType = domain.SourceType;
            // A missing source authority maps to 0, not null.
            dto.SourceAuthorityID = (domain.SourceAuthority == null) ? 0 : domain.SourceAuthority.Id;
            // A "P" source loads a privilege and an "R" source loads a role, both by SourceID; if
            // the load returns null, SourceCode and SourceName stay unset. For example, SourceType
            // "R" with SourceID 12 gives role 12's code and name. Any other type gets empty
            // strings.
            switch (dto.SourceType)
            {
                case "P":
                    Privilege privilege = (new PrivilegeManager()).LoadById(domain.SourceID);
                    if (privilege != null)
                    {
                        dto.SourceCode = privilege.PrivilegeCode;
                        dto.SourceName = privilege.PrivilegeName;
                    }
                    break;
                case "R":
                    Role role = (new RoleManager()).LoadById(domain.SourceID);
                    if (role != null)
                    {
                        dto.SourceCode = role.RoleCode;
                        dto.SourceName = role.RoleName;
                    }
                    break;
                default:
                    dto.SourceCode = string.Empty;
                    dto.SourceName = string.Empty;
                    break;
            }

            return dto;
        }

        /// <summary>
        /// Convert AuthorityDTO to Authority Domain
        /// </summary>
        /// <param name="dto">AuthorityDTO</param>
        /// <returns>Authority Domain</returns>
        public static Authority ConvertDTOToDomain(AuthorityDTO dto)
        {
            if (dto == null) return null;
            AuthorityManager authManager = new AuthorityManager();
            // Only a positive Id loads a stored authority; 0 or a negative Id starts a new one.
            Authority domain = (dto.Id > 0) ? authManager.LoadById(dto.Id) : new Authority();
            domain.ObjectID = dto.ObjectID;
            domain.ObjectType = ConvertAuthorityType(dto.ObjectType);
            domain.SourceType = dto.SourceType;
            domain.SourceID = dto.SourceID;
            // SourceAuthority is set only for a positive id. A null or 0 SourceAuthorityID leaves
            // the current reference, so a loaded record keeps its stored source authority.
            if (dto.SourceAuthorityID != null && dto.SourceAuthorityID.Value > 0)
                domain.SourceAuthority = authManager.LoadById(dto.SourceAuthorityID.Value);
            return domain;
        }

        /// <summary>
        /// Convert ZENSANIA Authority Type to EDM SourceType.
        /// </summary>
        /// <param name="_type">ZENSANIA Authority Type</param>
        /// <returns>EDM SourceType</returns>
        public static string ConvertAuthorityType(AuthorityType _type)
        {
            // Entity, Group, User and Privilege map to E, G, U and P; any other enum value returns
            // the empty string.
            string result = "";
            switch (_type)
            {
                case AuthorityType.Entity:
                    result = "E";
                    break;
                case AuthorityType.Group:
                    result = "G";
                    break;
                case AuthorityType.User:
                    result = "U";
                    break;
                case AuthorityType.Privilege:
                    result = "P";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Convert EDM SourceType to ZENSANIA Authority Type.
        /// </summary>
        /// <param name="_type">EDM SourceType</param>
        /// <returns>ZENSANIA Authority Type</returns>
        public static AuthorityType ConvertAuthorityType(string _type)
        {
            // Privilege is the fallback, so an unrecognised code such as "X", or a null string,
            // also yields Privilege.
            AuthorityType authType = AuthorityType.Privilege;
            switch (_type)
            {
                case "E":
                    authType = AuthorityType.Entity;
                    break;
                case "G":
                    authType = AuthorityType.Group;
                    break;
                case "U":
                    authType = AuthorityType.User;
                    break;
                case "P":
                    authType = AuthorityType.Privilege;
                    break;
            }
            return authType;
        }
    }
}
