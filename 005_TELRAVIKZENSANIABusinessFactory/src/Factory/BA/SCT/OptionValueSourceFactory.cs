/*
 * Converts option value sources between the domain object and OptionValueSourceDTO. The DTO's
 * Description is shown as "OptionValue: Description", and the reverse conversion strips that
 * prefix off again. For example, OptionValue "A" with Description "Yes" becomes "A: Yes", and "A:
 * Yes" goes back to "Yes".
 */
#region Using System Namespace

#endregion

#region Framework Namespace

#endregion

#region NameSpace

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

#endregion

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    /// <summary>
    ///  OptionValueSource Factory.
    /// </summary>
    public class OptionValueSourceFactory
    {
        /// <summary>
        /// Convert object from Domain to DTO.
        /// </summary>
        /// <param name="_domain">Domain OptionValueSource object</param>
        /// <returns>
        /// The corresponding member in type 'OptionValueSourceDTO'.
        /// </returns>
        public static OptionValueSourceDTO ConvertDomainToDTO(OptionValueSource _domain)
        {
            if (_domain == null)
            {
                return null;
            }
            // Description always carries the value prefix. A null domain Description still yields
            // the prefix, for example "A: ".
            var dto = new OptionValueSourceDTO()
            {
                Id = _domain.Id,
                LanguageCode = _domain.LanguageCode,
                OptionName = _domain.OptionName,
                OptionValue = _domain.OptionValue,
                Description = _domain.OptionValue + ": " + _domain.Description
            };
            return dto;
        }
        /// <summary>
        /// Convert object from DTO to Domain.
        /// </summary>
        /// <param name="_dto">DTO OptionValueSource object</param>
        /// <returns>
        /// The corresponding member in Domain 'OptionValueSource'.
        /// </returns>
        public static OptionValueSource ConvertDTOToDomain(OptionValueSourceDTO _dto)
        {
            if (_dto == null)
            {
                return null;
            }
            var optionValueSource = new OptionValueSource();
            // A positive Id loads the stored row to update. Otherwise the new object above is
            // kept.
            if (_dto.Id > 0)
            {
                optionValueSource = new OptionValueSourceManager().LoadById(_dto.Id);
            }
            optionValueSource.Id = _dto.Id;
            optionValueSource.LanguageCode = _dto.LanguageCode;
            optionValueSource.OptionName = _dto.OptionName;
            // For an existing row, the prefix is built from the stored OptionValue before it is
            // overwritten below. If the DTO changes the value from "A" to "B", the prefix checked
            // is still "A: ", matching what the DTO was built with. New rows use the DTO's value
            // instead.
            var descriptionPrefix = (_dto.Id > 0 ? optionValueSource.OptionValue : _dto.OptionValue) + ": ";
            // The prefix comparison is ordinal. A null Description passes through as null, and
            // text that lacks the prefix is kept whole.
            optionValueSource.Description = _dto.Description != null && _dto.Description.StartsWith(descriptionPrefix, System.StringComparison.Ordinal)
                ? _dto.Description.Substring(descriptionPrefix.Length)
                : _dto.Description;
            // OptionValue must be assigned only after the prefix is computed. Assigning it earlier
            // would make existing rows strip using the new value.
            optionValueSource.OptionValue = _dto.OptionValue;

            return optionValueSource;
        }
    }
}
