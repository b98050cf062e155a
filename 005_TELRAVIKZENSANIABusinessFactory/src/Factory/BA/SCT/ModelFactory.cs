using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    /// <summary>
    /// Maps Module to ModelDTO and back; the domain names ModuleCode and ModuleName become
    /// ModelCode and ModelName.
    /// </summary>
    public class ModelFactory
    {
        /// <summary>
        /// Convert object from Domain to DTO.
        /// </summary>
        /// <param name="obj">Domain Module object</param>
        /// <returns>
        /// The corresponding member in type 'ModelDTO'.
        /// </returns>
        public static ModelDTO ConvertDomainToDTO(Module obj)
        {
            if (obj == null)
            {
                return null;
            }
            var dto = new ModelDTO()
            {
                Id = obj.Id,
                ApplicationCode = obj.ApplicationCode,
                ModelCode = obj.ModuleCode,
                ModelName = obj.ModuleName
            };
            return dto;
        }
        /// <summary>
        /// Convert object from DTO to Domain.
        /// </summary>
        /// <param name="dto">DTO Module object</param>
        /// <returns>
        /// The corresponding member in Domain 'Module'.
        /// </returns>
        public static Module ConvertDTOToDomain(ModelDTO dto)
        {
            if (dto == null)
            {
                return null;
            }
            // A positive Id loads the stored Module, so the DTO values overwrite an existing
            // record; zero or a negative Id starts a new Module instead.
            var model = dto.Id > 0 ? new ModuleManager().LoadById(dto.Id) : new Module();
            model.Id = dto.Id;
            model.ApplicationCode = dto.ApplicationCode;
            model.ModuleCode = dto.ModelCode;
            model.ModuleName = dto.ModelName;
            return model;
        }
    }
}
