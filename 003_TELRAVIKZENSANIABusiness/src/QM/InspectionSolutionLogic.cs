/*
 * Handles inspection solutions, their detail rows and their KPI rows. Each method delegates
 * storage to a manager and DTO conversion to a factory. SaveInsSolution writes the solution header
 * before its details. It then stamps the header's Id onto each created or updated detail, adds the
 * detail to the header's collection and saves it. SaveInsSKPISummary upserts each KPI DTO. It
 * looks up a stored row matching the DTO's detail, solution and KPI ids, and modifies that row if
 * one is found or builds a new one if not.
 */
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Utility;
using TELRAVIK.Framework.Configuration;
using TELRAVIK.Framework.DataTransferObjects;
using TELRAVIK.Framework.Exception;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Transactions;

namespace TELRAVIK.ZENSANIA.Business.QM
{
    public class InspectionSolutionLogic
    {
        /// <summary>
        /// 查询检验方案数据
        /// </summary>
       public static ZENSANIAList<InspectionSolutionDTO> GetInsSolutionSummary(PagingOptions pagingOption, List<Filter> filters)
        {
            InspectionSolutionManager manager = new InspectionSolutionManager();
            return ZENSANIA.Business.Factory.QM.InspectionSolutionFactory.ConvertDomainToDTO(manager.GetByCriteria(pagingOption, filters));
        }
       /// <summary>
       /// 根据ID集合删除检验方案
       /// </summary>
       public static void DeleteInsSolution(List<int> ids)
        {
            // Passes the whole id list to the manager in one call.
            InspectionSolutionManager manager = new InspectionSolutionManager();
            manager.Delete(ids);
        }
        /// <summary>
        /// 获取一条检验方案数据
        /// </summary>
        public static InspectionSolutionDTO GetInsSolutionById(int Id)
        {

            // Looks up one header by Id and converts it straight to a DTO.
            InspectionSolutionManager manager = new InspectionSolutionManager();
            InspectionSolutionDTO dto = ZENSANIA.Business.Factory.QM.InspectionSolutionFactory.ConvertDomainToDTO(manager.GetById(Id));
            return dto;
        }
        public static ZENSANIAList<InspectionSolutionDetailDTO> GetInsSolutionDetailsById(int iaId, PagingOptions pagingOption)
        {
            // Returns the details of the solution with id iaId, paged by the caller's options.
            var itemManager = new InspectionSolutionDetailManager();
            return ZENSANIA.Business.Factory.QM.InspectionSolutionDetailFactory.ConvertDomainToDTO(itemManager.GetByCriteria(pagingOption, TELRAVIK.Framework.Common.Collections.Filter.Equal("InspectionSolutionID", iaId)));
        }
        /// <summary>
        /// 新增/修改检验方案
        /// </summary>
        public static int SaveInsSolution(InspectionSolutionDTO insSolutionDto, ZENSANIARecords<InspectionSolutionDetailDTO> details)
        {
            InspectionSolutionManager manager = new InspectionSolutionManager();
            InspectionSolution domain = ZENSANIA.Business.Factory.QM.InspectionSolutionFactory.ConvertDTOToDomain(insSolutionDto);
            // The code is generated only for a new header (Id 0) whose isAuto is exactly "Y".
            // Otherwise the code supplied in the DTO is kept. For a new header isAuto must not be
            // null, because Equals is called on it.
            if (insSolutionDto.Id == 0 && insSolutionDto.isAuto.Equals("Y"))
            {
                // Builds the code from the table and column names, the DTO's BGID and the current
                // UI culture name.
                domain.InspectionSolutionCode = UtilityLogic.GenerateFlexCode("QM_InspectionSolution", "InspectionSolutionCode", insSolutionDto.BGID, CultureInfo.CurrentUICulture.Name, string.Empty);
            }
            // The header is saved before any detail, because the details read domain.Id next. For
            // a new header they depend on this save filling in that Id.
            manager.SaveOrUpdate(domain);
            // A null details argument saves only the header.
            if (details != null)
            {
                var detailManager = new InspectionSolutionDetailManager();
                if (details.Deleted.Count > 0)
                {
                    // Each deleted DTO is converted to a domain object and deleted as an object,
                    // not by id.
                    foreach (var dto in details.Deleted)
                    {
                        var item = ZENSANIA.Business.Factory.QM.InspectionSolutionDetailFactory.ConvertDTOToDomain(dto);
                        detailManager.Delete(item);
                    }
                }
                // Updated and created details are handled the same way. Each is re-pointed to this
                // header's Id, so a detail DTO carrying another solution id is moved under this
                // one.
                foreach (var dto in details.Updated)
                {  
                    var item = ZENSANIA.Business.Factory.QM.InspectionSolutionDetailFactory.ConvertDTOToDomain(dto);
                    item.InspectionSolutionID = domain.Id;
                    domain.InspectionSolutionDetails.Add(item);
                    detailManager.SaveOrUpdate(item);
                }
                foreach (var dto in details.Created)
                {
                 
                    var item = ZENSANIA.Business.Factory.QM.InspectionSolutionDetailFactory.ConvertDTOToDomain(dto);
                    item.InspectionSolutionID = domain.Id;
                    domain.InspectionSolutionDetails.Add(item);
                    detailManager.SaveOrUpdate(item);
                }
            }
            // For a new header, this is the Id set during the save above.
            return domain.Id;
        }

        /// <summary>
        /// 获取检验方案KPI
        /// </summary>
        public static ZENSANIAList<InspectionSolutionKPIDTO> GetInsSolutionKPIById(int iaId, PagingOptions pagingOption)
        {
            // Returns the KPI rows of solution iaId, paged.
            var itemManager = new InspectionSolutionKPIManager();
            return ZENSANIA.Business.Factory.QM.InspectionSolutionKPIFactory.ConvertDomainToDTO(itemManager.GetByCriteria(pagingOption, TELRAVIK.Framework.Common.Collections.Filter.Equal("InspectionSolutionID", iaId)));
        }

        /// <summary>
        /// 检验方案KPI查询
        /// </summary>
        public static ZENSANIAList<InspectionSolutionKPIDTO> GetInsSKPISummary(PagingOptions pagingOption, List<Filter> filters)
        {
            // Searches KPI rows across solutions with the caller's filters.
            var manager = new InspectionSolutionKPIManager();
            return ZENSANIA.Business.Factory.QM.InspectionSolutionKPIFactory.ConvertDomainToDTO(manager.GetByCriteria(pagingOption, filters));
        }

        /// <summary>
        /// 检验方案KPI保存
        /// </summary>
        public static void SaveInsSKPISummary(List<InspectionSolutionKPIDTO> recorders)
        {

            // Each DTO gets its own manager and lookup. The key is the triple of detail id,
            // solution id and KPI id.
            foreach (InspectionSolutionKPIDTO dto in recorders)
            {
                var manager = new InspectionSolutionKPIManager();
                var details = manager.GetByCriteria(Filter.Equal("InspectionSolutionDetailID", dto.InspectionSolutionDetailID)
                    , Filter.Equal("InspectionSolutionID", dto.InspectionSolutionID)
                    , Filter.Equal("KPIID", dto.KPIID));
                InspectionSolutionKPI item = null;

                // When more than one row matches, only the first one is changed. Because the key
                // fields already match, only SortNo and TargetValue really change. For example, a
                // DTO for KPI 5 on solution 2, detail 7 that matches a stored row rewrites only
                // that row's sort number and target value.
                if (details.Items.Count > 0)
                {
                    item = details.Items[0];
                    item.KPIID = dto.KPIID;
                    item.InspectionSolutionID = dto.InspectionSolutionID;
                    item.InspectionSolutionDetailID = dto.InspectionSolutionDetailID;
                    item.SortNo = dto.SortNo;
                    item.TargetValue = dto.TargetValue;
                }
                else
                {
                    // With no match, a new row is built from the same five fields.
                    item = new InspectionSolutionKPI();
                    item.KPIID = dto.KPIID;
                    item.InspectionSolutionID = dto.InspectionSolutionID;
                    item.InspectionSolutionDetailID = dto.InspectionSolutionDetailID;
                    item.SortNo = dto.SortNo;
                    item.TargetValue = dto.TargetValue;
                }
                // This one call writes the row, whether it was found or newly built.
                manager.SaveOrUpdate(item);
            }
        }

        /// <summary>
        /// 删除检验方案KPI
        /// </summary>
        public static void Deleted(List<InspectionSolutionKPIDTO> dtos)
        {
            // A single manager is shared across the batch. Each DTO is converted and deleted as a
            // domain object.
            var manager = new InspectionSolutionKPIManager();
            foreach (InspectionSolutionKPIDTO dto in dtos)
            {
                manager.Delete(ZENSANIA.Business.Factory.QM.InspectionSolutionKPIFactory.ConvertDTOToDomain(dto));
            }
        }
    }
}
