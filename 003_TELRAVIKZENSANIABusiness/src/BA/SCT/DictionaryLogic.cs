/*
 * Saves and reads data-dictionary entries and lists dictionary types, converting between DTOs and
 * domain objects through the dictionary factories. A batch of changes is applied as deletes by id,
 * then updates, then creations, each through a new DictionaryManager. Reads map manager results to
 * DTOs, and the type listing leaves out system types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class DictionaryLogic
    {
        public static void SaveDictionary(ZENSANIARecords<DictionaryDTO> res)
        {
            // Deleted records are reduced to their Id values, so removal goes by key; updates and
            // creations run only after the delete call returns.
            RemoveDictionary(res.Deleted.Select(p =>
            {
                return p.Id;
            }).ToList());
            SaveDictionary(res.Updated);
            SaveDictionary(res.Created);
        }
        /// <summary>
        /// 保存数据字典
        /// </summary>
        public static void SaveDictionary(List<DictionaryDTO> dtos)
        {
            // A null or empty list returns before any manager is created, so an empty Updated or
            // Created set does no work.
            if (dtos == null) return;
            if (dtos.Count < 1) return;
            DictionaryManager mgr = new DictionaryManager();
            foreach (var d in dtos)
            {
                var dto = DictionaryFactory.ConvertDTOToDomain(d);
                mgr.SaveOrUpdate(dto);
            }
        }

        public static void RemoveDictionary(List<Int32> ids)
        {
            DictionaryManager mgr = new DictionaryManager();
            mgr.Delete(ids);
        }

        /// <summary>
        ///  根据字典类型类型获取字典类型
        /// </summary>
        public static ZENSANIAList<DictionaryDTO> GetDictionarysByType(string type)
        {
            DictionaryManager mgr = new DictionaryManager();
            var list = mgr.GetByDictionaryTypeCode(type);
            // TotalRecordCount is the number of entries returned for this type, not a paged total.
            return new ZENSANIAList<DictionaryDTO>(){ 
            Items = list.Select(p=>DictionaryFactory.ConvertDomainToDTO(p)).ToList(),
            TotalRecordCount = list.Count
            };
        }
        /// <summary>
        /// 获取所有的数据字典
        /// </summary>
        public static List<DictionaryTypeDTO> GetDictionaryTypes()
        {
            DictionaryTypeManager mgr = new DictionaryTypeManager();
            // The test is an exact string compare: a type with IsSystem "Y" is dropped, while "y",
            // "N" or null are kept.
            List<DictionaryTypeDTO> ls = mgr.GetAll().Where(p => p.IsSystem != "Y").Select(p => DictionaryTypeFactory.ConvertDomainToDTO(p)).ToList();
            return ls;
        }
    }
}
