/*
 * Full serializable user record that adds business-group, entity, audit, login, password-period
 * and status fields to the members of DataTransferObjectBase<int>. Only members marked DataMember
 * go through the data-contract serializer, while Serializable covers binary serialization of the
 * fields.
 */
using System;
using System.Runtime.Serialization;
using TELRAVIK.Framework.DataTransferObjects;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.User
{
    [DataContract]
    [Serializable]
    public class UserSummaryDTO : DataTransferObjectBase<int>
    {
        [DataMember]
        public string BgCode { get; set; }

        [DataMember]
        public int BgId { get; set; }

        /// <summary>
        /// A non-nullable DateTime reads DateTime.MinValue when unset, unlike the nullable
        /// EffectiveDate and ExpirationDate, which can carry null.
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public int CreatedUserId { get; set; }

        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public int EntityId { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public DateTime? ExpirationDate { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public bool IsPrimaryAdmin { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        /// <summary>
        /// Also non-nullable, so it reads DateTime.MinValue unless the sender fills it.
        /// </summary>
        [DataMember]
        public DateTime LastLoginDate { get; set; }

        [DataMember]
        public int LegalEntityId { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public DateTime? PasswordExpireDate { get; set; }

        [DataMember]
        public DateTime? PasswordStartDate { get; set; }

        /// <summary>
        /// The numeric status and the StatusName text are set independently, and nothing here keeps
        /// them in step.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string StatusName { get; set; }

        [DataMember]
        public DateTime UpdatedDate { get; set; }

        [DataMember]
        public int UpdatedUserId { get; set; }

        [DataMember]
        public Guid UserId { get; set; }

        [DataMember]
        public string UserName { get; set; }
    }
}
