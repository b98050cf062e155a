/*
 * Copies material type data between the MaterialType business object and MaterialTypeDTO, in both
 * directions. The single-object overloads return null for null input. Otherwise they create or
 * pick the target and pass it to the two-argument overload, which copies the fields. The list
 * overload runs each item through the single-object converter and keeps the source
 * TotalRecordCount. Converting a DTO back checks its Id to decide whether to start from a new
 * object or one loaded through MaterialTypeManager, then overwrites that object's editable fields.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class MaterialTypeFactory
    {
        /// <summary>
        /// 转换为dto
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static MaterialTypeDTO ConvertDomainToDTO(MaterialType domain)
        {
            // A null domain gives null rather than an empty DTO, so callers must check the result
            // before use.
            if (domain == null)
                return null;
            MaterialTypeDTO dto = new MaterialTypeDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        /// <summary>
        /// domain对象转换为dto对象
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="dto"></param>
        public static void ConvertDomainToDTO(MaterialType domain, MaterialTypeDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }
            if (dto == null)
            {
                dto = new MaterialTypeDTO();
            }

            //基本信息
            dto.Id = domain.Id;
            // Id is copied above. The remaining fields, including the lot and serial control
            // flags, are copied as they are, with no checks or defaults.
            dto.MaterialTypeCode = domain.MaterialTypeCode;
            dto.LanguageCode = domain.LanguageCode;
            dto.MaterialTypeName = domain.MaterialTypeName;
            dto.MaterialTypeDesc = domain.MaterialTypeDesc;
            dto.InvAttrType = domain.InvAttrType;
            dto.ItemRoleType = domain.ItemRoleType;
            //lot,seril control
            dto.IsLotControl = domain.IsLotControl;
            dto.IsSerialControl = domain.IsSerialControl;
        }

        /// <summary>
        /// 批量domain转换dto
        /// </summary>
        /// <param name="lstDomain"></param>
        /// <returns></returns>
        public static ZENSANIAList<MaterialTypeDTO> ConvertDomainToDTO(ZENSANIAList<MaterialType> lstDomain)
        {

            // Null entries in Items become null DTOs, because the single-object converter returns
            // null for them. An empty Items gives an empty result.
            List<MaterialTypeDTO> lstDTO = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();
            // TotalRecordCount is taken from the source list, not counted from lstDTO, so a total
            // that covers more than the items in this list is passed through unchanged.
            return new ZENSANIAList<MaterialTypeDTO>(lstDTO) { TotalRecordCount = lstDomain.TotalRecordCount };

        }


        /// <summary>
        /// 转换为domain
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public static MaterialType ConvertDTOToDomain(MaterialTypeDTO dto)
        {
            if (dto == null)
                return null;
            // An Id of 0 marks a new record and gets a fresh object. Any other Id, for example 42,
            // loads the stored record with LoadById(42), so fields this factory does not map keep
            // their stored values.
            MaterialType domain = dto.Id == 0 ? new MaterialType() : new MaterialTypeManager().LoadById(dto.Id);
            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        /// <summary>
        /// dto转换为domian
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="domain"></param>
        public static void ConvertDTOToDomain(MaterialTypeDTO dto, MaterialType domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }
            //根据id查找
            if (domain == null)
            {
                domain = dto.Id == 0 ? new MaterialType() : new MaterialTypeManager().LoadById(dto.Id);
            }

            // Id is never assigned from the DTO here. The domain keeps the Id of the new or loaded
            // object, so changing the DTO's Id after loading has no effect on it.
            domain.MaterialTypeCode = dto.MaterialTypeCode;
            domain.LanguageCode = dto.LanguageCode;
            domain.MaterialTypeName = dto.MaterialTypeName;
            domain.MaterialTypeDesc = dto.MaterialTypeDesc;
            domain.InvAttrType = dto.InvAttrType;
            domain.ItemRoleType = dto.ItemRoleType;
            //lot,seril control
            domain.IsLotControl = dto.IsLotControl;
            domain.IsSerialControl = dto.IsSerialControl;
        }
    }
}
