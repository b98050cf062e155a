/*
 * Converts users between the User domain object and UserSummaryDTO. Domain-to-DTO copies the
 * profile, password and validity dates, flattens the entity, business-group entity and audit
 * users, and resolves a display name for the status. DTO-to-domain creates a new user for id 0 and
 * otherwise loads the stored one. On a loaded user it writes the stored creation data back into
 * the DTO. It always derives the business-group entity from the chosen entity and copies the BgId
 * and BgCode of that business-group entity into the DTO.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataTransferObjects.User;
using TELRAVIK.Framework.Configuration;
namespace TELRAVIK.ZENSANIA.Business.Factory.BA.UPM
{
    public class UserFactory
    {
        /// <summary>
        /// Convert User Domain to UserSummaryDTO
        /// </summary>
        /// <param name="user">Domain data</param>
        /// <returns>UserSummaryDTO data</returns>
        public static UserSummaryDTO ConvertDomainToDTO(User user)
        {
            // A null user yields null; otherwise a fresh DTO is filled by the two-argument
            // overload.
            if (user == null) return null;
            UserSummaryDTO dto = new UserSummaryDTO();
            ConvertDomainToDTO(user, dto);
            return dto;
        }

        /// <summary>
        /// Convert User Domain to UserSummaryDTO
        /// </summary>
        /// <param name="userDomain">User Domain</param>
        /// <param name="userSummaryDTO">UserSummaryDTO</param>
        public static void ConvertDomainToDTO(User userDomain, UserSummaryDTO userSummaryDTO)
        {
            if (userDomain == null)
            {
                userSummaryDTO = null;
                return;
            }

            // The DTO is written to directly, so callers of this overload must pass a non-null
            // DTO.
            userSummaryDTO.Id = userDomain.Id;
            userSummaryDTO.CreatedDate = userDomain.CreatedDate;
            // CreatedUser, UpdatedUser, Entity and BGEntity are dereferenced without checks, so
            // all must be loaded on the user.
            userSummaryDTO.CreatedUserId = userDomain.CreatedUser.Id;
            userSummaryDTO.Email = userDomain.Email;
            userSummaryDTO.EntityId = userDomain.Entity.Id;
            userSummaryDTO.FullName = userDomain.FullName;
            userSummaryDTO.IsPrimaryAdmin = userDomain.IsPrimaryAdmin_Bool;
            userSummaryDTO.LanguageCode = userDomain.LanguageCode;
            userSummaryDTO.PasswordExpireDate = userDomain.PasswordExpireDate;
            userSummaryDTO.PasswordStartDate = userDomain.PasswordStartDate;
            userSummaryDTO.Status = userDomain.Status;
            userSummaryDTO.UpdatedDate = userDomain.UpdatedDate;
            userSummaryDTO.UpdatedUserId = userDomain.UpdatedUser.Id;
            userSummaryDTO.UserId = userDomain.UserId;
            userSummaryDTO.UserName = userDomain.UserName;
            userSummaryDTO.BgId = userDomain.BGEntity.Id;
            userSummaryDTO.EffectiveDate = userDomain.EffectiveDate;
            userSummaryDTO.EntityName = userDomain.Entity.EntityName;
            userSummaryDTO.ExpirationDate = userDomain.ExpirationDate;
            // The status name is looked up in GlobalSettings.Status using the user's status as the
            // key.
            userSummaryDTO.StatusName = GlobalSettings.Status[userDomain.Status];
            userSummaryDTO.BgCode = userDomain.BGEntity.EntityCode;
            // LegalEntityId falls back to 0 when the entity has no legal entity.
            userSummaryDTO.LegalEntityId = userDomain.Entity != null && userDomain.Entity.LegalEntity != null ? userDomain.Entity.LegalEntity.Id : 0;
        }

        /// <summary>
        /// Convert UserSummaryDTO to User Domain
        /// </summary>
        /// <param name="userSummaryDTO">UserSummaryDTO</param>
        /// <returns>User Domain</returns>
        public static User ConvertDTOToDomain(UserSummaryDTO userSummaryDTO)
        {
            // The DTO is read without a null check, so it must not be null.
            UserManager userMgr = new UserManager();
            User retVal = null;
            // Only a new user, one whose Id is 0, takes IsPrimaryAdmin, UserId and the creation
            // date and user from the DTO; for an existing user these come from storage.
            if (userSummaryDTO.Id == 0)
            {
                retVal = new User();
                retVal.IsPrimaryAdmin_Bool = userSummaryDTO.IsPrimaryAdmin;
                retVal.UserId = userSummaryDTO.UserId;
                retVal.CreatedDate = userSummaryDTO.CreatedDate;
                retVal.CreatedUser = userMgr.LoadById(userSummaryDTO.CreatedUserId);
            }
            else
            {
                // For an existing user, the DTO's CreatedUserId and CreatedDate are replaced with
                // the stored values, so the caller's DTO reflects what will be kept.
                retVal = userMgr.LoadById((int)userSummaryDTO.Id);
                userSummaryDTO.CreatedUserId = retVal.CreatedUser.Id;
                userSummaryDTO.CreatedDate = retVal.CreatedDate;
            }
            retVal.UpdatedDate = userSummaryDTO.UpdatedDate;
            retVal.UpdatedUser = userMgr.LoadById(userSummaryDTO.UpdatedUserId);
            EntityManager entityMgr = new EntityManager();
            retVal.Entity = entityMgr.LoadById(userSummaryDTO.EntityId);
            // The business group comes from the selected entity rather than from the DTO's BgId.
            // For example, an EntityId whose entity belongs to business group 3 sets BGEntity to
            // group 3 and writes its id and code back into the DTO.
            retVal.BGEntity = retVal.Entity.BGEntity;
            userSummaryDTO.BgId = retVal.BGEntity.Id;
            userSummaryDTO.BgCode = retVal.BGEntity.EntityCode;
            retVal.Email = userSummaryDTO.Email;
            retVal.FullName = userSummaryDTO.FullName;
            retVal.LanguageCode = userSummaryDTO.LanguageCode;
            retVal.PasswordExpireDate = userSummaryDTO.PasswordExpireDate;
            retVal.PasswordStartDate = userSummaryDTO.PasswordStartDate;
            retVal.EffectiveDate = userSummaryDTO.EffectiveDate;
            retVal.ExpirationDate = userSummaryDTO.ExpirationDate;
            retVal.Status = userSummaryDTO.Status;
            retVal.UserName = userSummaryDTO.UserName;
            return retVal;
        }
    }
}
