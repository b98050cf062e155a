/*
 * Maps inspection solution KPI rows, which tie a KPI and a target value to an inspection solution
 * and one of its details. Domain-to-DTO copies these link fields, then queries KPIManager by KPIID
 * to add the KPI code, name, value option and formula. Each of these four falls back to an empty
 * string when no KPI matches. DTO-to-domain creates or loads the row by Id and writes back only
 * the sort number and link fields, so the KPI fields on the DTO go one way only. The list overload
 * converts each item and keeps the total record count.
 */
using System;
using System.Linq;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.DataTransferObjects.QM;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.QM
{
    /// <summary>
    /// 类名：InspectionSolutionKPIFactory
    /// 日期：2014-04-26 01:36:22
    /// </summary>
    public class InspectionSolutionKPIFactory
    {
        /// <summary>
        /// Runs after all fields and KPI lookups are set on the DTO.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(InspectionSolutionKPI domain, InspectionSolutionKPIDTO dto) { }
        private static void OnConvertDTOToDomainCompleted(InspectionSolutionKPIDTO dto, InspectionSolutionKPI domain) { }

        public static InspectionSolutionKPIDTO ConvertDomainToDTO(InspectionSolutionKPI domain)
        {
            // A null domain gives null rather than an empty DTO.
            if (domain == null)
                return null;

            InspectionSolutionKPIDTO dto = new InspectionSolutionKPIDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }

        public static void ConvertDomainToDTO(InspectionSolutionKPI domain, InspectionSolutionKPIDTO dto)
        {
            if (domain == null)
            {
                dto = null;
                return;
            }

            if (dto == null)
                dto = new InspectionSolutionKPIDTO();

            dto.Id = domain.Id;
            dto.SortNo = domain.SortNo;

            dto.KPIID = domain.KPIID;
            dto.TargetValue = domain.TargetValue;
            dto.InspectionSolutionDetailID = domain.InspectionSolutionDetailID;
            dto.InspectionSolutionID = domain.InspectionSolutionID;
            // Filter.Equal on "Id" returns a list, and only its first item is used.
            var kpi = new KPIManager().GetByCriteria(Filter.Equal("Id", domain.KPIID));

            // Each KPI field has its own Count check, so an unknown KPIID gives empty strings for
            // code, name, value option and formula alike, never null.
            if(kpi.Items.Count>0){
                dto.KPICode = kpi.Items[0].KPICode;
            }else{
                dto.KPICode = string.Empty;
            }
            KPIManager manager = new KPIManager();
            var kpi1 = manager.GetByCriteria(Filter.Equal("Id", domain.KPIID));
            if(kpi1.Items.Count>0){
                dto.KPIName = kpi.Items[0].KPIName;
            }else{
                dto.KPIName = string.Empty;
            }
            KPIManager manager1 = new KPIManager();
            var kpi2 = manager1.GetByCriteria(Filter.Equal("Id", domain.KPIID));
            if(kpi2.Items.Count>0){
                // KPIValueOption goes to the DTO as the text from ToString.
                dto.KPIValueOption = kpi2.Items[0].KPIValueOption.ToString();
            }else{
                dto.KPIValueOption = string.Empty;
            }
            KPIManager manager2 = new KPIManager();
            var kpi3 = manager2.GetByCriteria(Filter.Equal("Id", domain.KPIID));
            if(kpi3.Items.Count>0){
                // The formula is copied as it is stored on the KPI, with no evaluation.
                dto.Formula = kpi3.Items[0].Formula;
            }else{
                dto.Formula = string.Empty;
            }

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<InspectionSolutionKPIDTO> ConvertDomainToDTO(ZENSANIAList<InspectionSolutionKPI> lstDomain)
        {
            // Items map one by one through the single-item overload, and TotalRecordCount is
            // copied so the whole result count survives alongside Items.
            var data = new ZENSANIAList<InspectionSolutionKPIDTO>(lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList());
            data.TotalRecordCount = lstDomain.TotalRecordCount;
            return data;
        }

        public static InspectionSolutionKPI ConvertDTOToDomain(InspectionSolutionKPIDTO dto)
        {
            if (dto == null)
                return null;

            // Id 0 means a new row; any other Id loads the stored row before DTO values are
            // applied.
            InspectionSolutionKPI domain = object.Equals(dto.Id, 0)
                    ? new InspectionSolutionKPI() : new InspectionSolutionKPIManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }

        public static void ConvertDTOToDomain(InspectionSolutionKPIDTO dto, InspectionSolutionKPI domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
                domain = object.Equals(dto.Id, 0)
                    ? new InspectionSolutionKPI() : new InspectionSolutionKPIManager().LoadById(dto.Id);

            // Only the sort number, KPI id, target value and the two parent ids are written;
            // KPICode, KPIName, KPIValueOption and Formula are not copied back.
            domain.SortNo = dto.SortNo;
            domain.KPIID = dto.KPIID;
            domain.TargetValue = dto.TargetValue;
            domain.InspectionSolutionDetailID = dto.InspectionSolutionDetailID;
            domain.InspectionSolutionID = dto.InspectionSolutionID;

            OnConvertDTOToDomainCompleted(dto, domain);
        }

    }
}
