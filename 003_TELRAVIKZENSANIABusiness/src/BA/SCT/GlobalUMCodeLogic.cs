/*
 * Manages UM codes, where each UM code is stored as one row per language. The batch save deletes
 * codes first, then saves updated rows, then saves created rows. A new code is rejected if its
 * UMCode is already stored, and otherwise it is written once for every language code. When an
 * existing row is updated, its IsBase flag and Factor are copied to the other rows that share its
 * UMCode. The read methods filter by paging options, by type and language, or by the current UI
 * culture.
 */
using TELRAVIK.ZENSANIA.Business.Factory.BA.SCT;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Exception;
using TELRAVIK.Framework.Exception.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class GlobalUMCodeLogic
    {
        /// <summary>
        /// 保存Global UMCode
        /// </summary>
        /// <param name="res">Records</param>
        public static void SaveGlobalUMCode(ZENSANIARecords<GlobalUMCodeDTO> res)
        {
            // Deletions run before the two save passes, so the duplicate check in the create pass
            // sees the table after deleted codes have been removed.
            RemoveGloabalUMCode(res.Deleted.Select(p => p.UMCode).ToList());
            SaveGlobalUMCode(res.Updated);
            SaveGlobalUMCode(res.Created);
        }

        public static void SaveGlobalUMCode(List<GlobalUMCodeDTO> dtos)
        {
            // A null or empty list is a no-op, so a batch with no updated or created rows skips
            // the language and duplicate queries.
            if (dtos == null)
            {
                return;
            }

            if (dtos.Count < 1)
            {
                return;
            }

            GlobalLanguageCodeManager gmanager = new GlobalLanguageCodeManager();
            // Languages are loaded once, before the loop, and reused for every new DTO in the
            // list.
            List<GlobalLanguageCode> lcodes = gmanager.GetAll().ToList();

            GlobalUMCodeManager gumnManager = new GlobalUMCodeManager();

            // The whole list is checked before anything is saved, so one clashing code aborts the
            // batch; for example, clashes on KG and LB give the message detail "KG,LB".
            var exists = IsExist(dtos).ToArray();

            if (exists.Count() > 0)
            {
                ExceptionBase throwEx = new DataDuplicateException(ExceptionErrorCode.MULTI_UMCODE_EXISTED, string.Join(",", exists));
                throw throwEx;
            }

            foreach (GlobalUMCodeDTO dto in dtos)
            {
                // A positive Id means an existing row; an Id of 0 is treated as new by this branch
                // and by IsExist.
                if (dto.Id > 0)
                {
                    GlobalUMCode obj = GlobalUMCodeFactory.ConvertDTOToDomain(dto);
                    //根据Id保存对象
                    gumnManager.SaveOrUpdate(obj);

                    //修改其它相同UMcode
                    List<GlobalUMCode> codes = gumnManager.GetByCriteria(Filter.Equal("UMCode", dto.UMCode)).Items.ToList();
                    // Only IsBase and Factor are spread to the other-language rows; for example,
                    // saving Factor 1000 on one "KG" row sets Factor 1000 on every other "KG" row.
                    foreach (GlobalUMCode code in codes)
                    {
                        if (code.Id != dto.Id)
                        {
                            // Each sibling is reloaded by Id before it is edited, instead of the
                            // query result being changed directly.
                            var dmain = gumnManager.GetById(code.Id);
                            // A true IsDeflaut is stored as "Y", and false is stored as "N".
                            dmain.IsBase = dto.IsDeflaut ? "Y" : "N";
                            dmain.Factor = dto.Factor;
                            gumnManager.SaveOrUpdate(dmain);
                        }
                    }
                }
                else
                {
                    // One row is written per language, with LanguageCode set to that language's
                    // Id, so three languages give three rows for the same UMCode.
                    foreach (GlobalLanguageCode code in lcodes)
                    {

                        GlobalUMCode umcode = new GlobalUMCode();
                        umcode = GlobalUMCodeFactory.ConvertDTOToDomain(dto);
                        umcode.LanguageCode = code.Id;
                        //保存所有语言Code
                        gumnManager.SaveOrUpdate(umcode);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the distinct stored UMCodes that match any new DTO (Id 0); DTOs that already
        /// have an Id are not checked.
        /// </summary>
        private static List<string> IsExist(List<GlobalUMCodeDTO> dtos)
        {
            var manager = new GlobalUMCodeManager();
            // Despite the name, this holds UMCodes, not Ids.
            var ids = dtos.Where(p => p.Id == 0).Select(p => p.UMCode);
            var codes = manager.GetByCriteria(Filter.In("UMCode", ids.ToList())).Items;
            var umcodes = codes.Select(p => p.UMCode);
            return umcodes.Distinct().ToList();
        }

        /// <summary>
        /// Deletes every stored row, in every language, whose UMCode is in the list.
        /// </summary>
        public static void RemoveGloabalUMCode(List<string> codes)
        {
            var gumnManager = new GlobalUMCodeManager();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.In("UMCode", codes));
            var list = gumnManager.GetByCriteria(filters).Items;

            foreach (var item in list)
            {
                gumnManager.Delete(item);
            }
        }

        public static ZENSANIAList<GlobalUMCodeDTO> GetGlobalUMCodes(PagingOptions pageOptions, List<Filter> filters)
        {
            var manager = new GlobalUMCodeManager();

            var dtos = new ZENSANIAList<GlobalUMCodeDTO>();
            // A PageSize of 0 means unpaged: all matching rows are returned and the total is
            // simply their count.
            if (pageOptions.PageSize != 0)
            {
                var objList = manager.GetByCriteria(pageOptions, filters);
                dtos.Items = objList.Items.Select(p => GlobalUMCodeFactory.ConvertDomainToDTO(p)).ToList();
                dtos.TotalRecordCount = objList.TotalRecordCount;
            }
            else
            {
                dtos.Items = manager.GetByCriteria(filters).Items.Select(p => GlobalUMCodeFactory.ConvertDomainToDTO(p)).ToList();
                dtos.TotalRecordCount = dtos.Items.Count;
            }
            return dtos;
        }

        /// <summary>
        /// Gets the UMCodes.
        /// </summary>
        /// <param name="language">The language.</param>
        /// <param name="type">The type.</param>
        /// <returns>Return UMCodes mathed.</returns>
        public static ZENSANIAList<GlobalUMCodeDTO> GetGlobalUMCodesByType(string language, int type)
        {
            // Matches rows with one UMType in one language; the total comes from the manager's
            // result.
            var manager = new GlobalUMCodeManager();

            var dtos = new ZENSANIAList<GlobalUMCodeDTO>();
            List<Filter> filters = new List<Filter>();
            filters.Add(Filter.Equal("UMType", type));
            filters.Add(Filter.Equal("LanguageCode", language));
            var codes = manager.GetByCriteria(filters);
            dtos.Items = codes.Items.Select(p => GlobalUMCodeFactory.ConvertDomainToDTO(p)).ToList();
            dtos.TotalRecordCount = codes.TotalRecordCount;
            return dtos;
        }


        public static void GetGlobalUMCodeByID(int id)
        {
        }

        public static GlobalUMCode GetGlobalUMByCode(string umcode)
        {
            GlobalUMCodeManager gumnManager = new GlobalUMCodeManager();
            List<Filter> ft = new List<Filter>();
            // The language is taken from the calling thread's UI culture name (for example
            // "zh-CN"), so results depend on the thread's culture.
            ft.Add(Filter.Equal("LanguageCode", Thread.CurrentThread.CurrentUICulture.Name));
            ft.Add(Filter.Equal("UMCode", umcode));

            var lot = gumnManager.GetByCriteria(ft).Items;

            // If several rows match, the first returned is used; null means no row exists for this
            // code in the current culture.
            if (lot.Count() > 0)
            {
                return lot[0];
            }

            return null;
        }
    }
}
