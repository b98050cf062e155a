/*
 * Maps options between the Option domain object and OptionDTO, and can also copy an option's value
 * fields into a new Option. Going to the DTO, the entity and audit users are flattened to ids.
 * Going back, the stored option is loaded when Id is positive and the entity is looked up by
 * EntityID. The audit fields are never taken from the DTO.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    public class OptionFactory
    {
        /// <summary>
        /// Convert object from Domain to DTO.
        /// </summary>
        /// <param name="_domain">Domain Entity object</param>
        /// <returns>
        /// The corresponding member in type 'OptionDTO'.
        /// </returns>
        public static OptionDTO ConvertDomainToDTO(Option _domain)
        {
            if (_domain == null)
            {
                return null;
            }
            var dto = new OptionDTO
            {
                Id = _domain.Id,
                OptionType = _domain.OptionType,
                OptionName = _domain.OptionName,
                RW = _domain.RW,
                EntityID = _domain.Entity.Id,
                IsRequired = _domain.IsRequired,
                OptionLevel = _domain.OptionLevel,
                OptionValueType = _domain.OptionValueType,
                DefaultValue = _domain.DefaultValue,
                Descriptions = _domain.Descriptions,
                OptionValue = _domain.OptionValue,
                CreatedUserID = _domain.CreatedUser.Id,
                CreatedDate = _domain.CreatedDate,
                UpdatedUserID = _domain.UpdatedUser.Id,
                UpdatedDate = _domain.UpdatedDate
            };
            return dto;
        }

        public static Option ConvertDTOToDomain(OptionDTO _dto)
        {
            if (_dto == null)
            {
                return null;
            }
            var optionTmp = new Option();
            // A positive Id replaces the fresh Option with the stored one, so the fields below
            // update an existing record.
            if (_dto.Id > 0)
            {
                optionTmp = new OptionManager().LoadById(_dto.Id);
            }
            // The entity lookup runs for every dto, with no check on EntityID. This differs from
            // MenuFactory, which skips values of 0 or less.
            var entity = new EntityManager().LoadById(_dto.EntityID);
            // CreatedUserID, CreatedDate, UpdatedUserID and UpdatedDate are not copied. A loaded
            // option keeps its stored audit values, and a new one keeps its defaults.
            optionTmp.Id = _dto.Id;
            optionTmp.OptionType = _dto.OptionType;
            optionTmp.OptionName = _dto.OptionName;
            optionTmp.RW = _dto.RW;
            optionTmp.Entity = entity;
            optionTmp.IsRequired = _dto.IsRequired;
            optionTmp.OptionLevel = _dto.OptionLevel;
            optionTmp.OptionValueType = _dto.OptionValueType;
            optionTmp.DefaultValue = _dto.DefaultValue;
            optionTmp.Descriptions = _dto.Descriptions;
            optionTmp.OptionValue = _dto.OptionValue;
            return optionTmp;
        }

        /// <summary>
        /// Builds a detached copy holding only the value fields. Id, Entity and the created/updated
        /// fields are not copied and stay at what a new Option holds.
        /// </summary>
        public static Option CopyDomain(Option old)
        {
            if(old == null)
            return null;
            var optionTmp = new Option();

            optionTmp.OptionType = old.OptionType;
            optionTmp.OptionName = old.OptionName;
            optionTmp.RW = old.RW;
            optionTmp.IsRequired = old.IsRequired;
            optionTmp.OptionLevel = old.OptionLevel;
            optionTmp.OptionValueType = old.OptionValueType;
            optionTmp.DefaultValue = old.DefaultValue;
            optionTmp.Descriptions = old.Descriptions;
            optionTmp.OptionValue = old.OptionValue;
            
            return optionTmp;
        }
    }
}
