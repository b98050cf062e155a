/*
 * Converts a dictionary type from its domain object to a DTO, copying Id, name and the IsSystem
 * flag; a null input returns null, and conversion runs only in this direction.
 */
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    public static class DictionaryTypeFactory
    {
        public static DictionaryTypeDTO ConvertDomainToDTO(DictionaryType obj)
        {
            if(obj == null)
                return null;

            return new DictionaryTypeDTO
                {
                    Id = obj.Id,
                    DictionaryTypeName = obj.DictionaryTypeName,
                    IsSystem = obj.IsSystem
                };
        }
    }
}
