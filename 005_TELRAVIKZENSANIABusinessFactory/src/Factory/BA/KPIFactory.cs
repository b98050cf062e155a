/*
 * Converts KPI definitions between KPI domain objects and KPIDTO, and adds looked-up display data
 * on the way to the DTO. After the basic fields are copied, the value type and KPI type names come
 * from the GlobalSettings dictionaries. The task name comes from StdTaskManager. KPIID, SortNo,
 * TargetValue and IsCheck come from InspectionSolutionKPIManager rows matched on the KPI's Id.
 * Going back, only the six editable fields are written, onto a new KPI for Id 0 or a loaded one
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TELRAVIK.Framework.Common;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using DictionaryType = TELRAVIK.Framework.Common.Lookups.DictionaryType;

using TELRAVIK.Framework.Configuration;

using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

using TELRAVIK.ZENSANIA.DataAccess.QM.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.QM.BusinessObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA
{
    public class KPIFactory
    {
        /// <summary>
        /// Called as the last step of the two-argument domain-to-DTO conversion, after all fields
        /// and lookups are set. Its body is empty.
        /// </summary>
        private static void OnConvertDomainToDTOCompleted(KPI domain, KPIDTO dto)
        { 
        }


        private static void OnConvertDTOToDomainCompleted(KPIDTO dto, KPI domain)
        {
        }


        public static KPIDTO ConvertDomainToDTO(KPI domain)
        {
            if (domain == null)
            {
                return null;
            }

            var dto = new KPIDTO();
            ConvertDomainToDTO(domain, dto);
            return dto;
        }
        public static void ConvertDomainToDTO(KPI domain, KPIDTO dto)
        {
            if (domain == null)
            {
                // Only the local parameter is reset. The caller's DTO is left as it was, and none
                // of the lookups below run.
                dto = null;
                return;
            }

            if (dto == null)
            {
                dto = new KPIDTO();
            }

            dto.Id = domain.Id;

            dto.KPICode = domain.KPICode;
            dto.KPIName = domain.KPIName;
            dto.StdTaskID = domain.StdTaskID;
            dto.KPIType = domain.KPIType;
            dto.KPIValueOption = domain.KPIValueOption;
            dto.Formula = domain.Formula;

            // Each name is read from the dictionary chosen by its DictionaryType value, using the
            // stored code as the key.
            dto.ValueTypeName = GlobalSettings.Dictionary[DictionaryType.ValueType156][domain.KPIValueOption].Value;
            dto.KPITypeName = GlobalSettings.Dictionary[DictionaryType.KPIType155][domain.KPIType].Value;

            // TaskName is set only when exactly one task matches the Id. Zero or several matches
            // give an empty string.
            var stdLst = new StdTaskManager().GetByCriteria(Filter.Equal("Id", domain.StdTaskID));

            if (stdLst.Items.Count == 1)
            {
                dto.TaskName = stdLst.Items[0].TaskName;
            }
            else
            {
                dto.TaskName = string.Empty;
            }

            // A matching InspectionSolutionKPI row marks the DTO as checked and supplies KPIID
            // from the first row. With no match, KPIID is 0 and IsCheck keeps the value the DTO
            // already had.
            var insSolCriKpiLstByKPIID = new InspectionSolutionKPIManager().GetByCriteria(Filter.Equal("KPIID", domain.Id));

            if (insSolCriKpiLstByKPIID.Items.Count > 0)
            {
                dto.KPIID = insSolCriKpiLstByKPIID.Items[0].KPIID;
                dto.IsCheck = true;
            }
            else
            {
                dto.KPIID = 0;
            }

            // Uses the same KPIID filter as the query above, this time for SortNo from the first
            // row. It falls back to 0 when nothing matches.
            var insSolCriKpiLstBySortNo = new InspectionSolutionKPIManager().GetByCriteria(Filter.Equal("KPIID", domain.Id));

            if (insSolCriKpiLstBySortNo.Items.Count > 0)
            {
                dto.SortNo = insSolCriKpiLstBySortNo.Items[0].SortNo;
            }
            else
            {
                dto.SortNo = 0;
            }

            // Uses the same filter again, this time for TargetValue, with an empty string when
            // nothing matches. A match also sets IsCheck to true.
            var insSolCriKpiLstByTargetValue = new InspectionSolutionKPIManager().GetByCriteria(Filter.Equal("KPIID", domain.Id));

            if (insSolCriKpiLstByTargetValue.Items.Count > 0)
            {
                dto.TargetValue = insSolCriKpiLstByTargetValue.Items[0].TargetValue;
                dto.IsCheck = true;
            }
            else
            {
                dto.TargetValue = string.Empty;
            }

            OnConvertDomainToDTOCompleted(domain, dto);
        }

        public static ZENSANIAList<KPIDTO> ConvertDomainToDTO(ZENSANIAList<KPI> lstDomain)
        {
            // Each KPI is converted on its own, so every item runs its own task and inspection
            // queries.
            var lst = lstDomain.Items.Select(p => ConvertDomainToDTO(p)).ToList();

            return new ZENSANIAList<KPIDTO>(lst) { TotalRecordCount = lstDomain.TotalRecordCount };
        }

        public static KPI ConvertDTOToDomain(KPIDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Id 0 creates a new KPI. Any other Id loads the stored KPI, and the fields below are
            // written onto it.
            var domain = dto.Id.Equals(0) ? new KPI()
                : new KPIManager().LoadById(dto.Id);

            ConvertDTOToDomain(dto, domain);
            return domain;
        }
        public static void ConvertDTOToDomain(KPIDTO dto, KPI domain)
        {
            if (dto == null)
            {
                domain = null;
                return;
            }

            if (domain == null)
            {
                domain = dto.Id.Equals(0) ? new KPI()
                : new KPIManager().LoadById(dto.Id);
            }

            // Only these six fields go back. The type names, TaskName and inspection values are
            // derived for display and are not written to the domain.
            domain.KPICode = dto.KPICode;
            domain.KPIName = dto.KPIName;
            domain.StdTaskID = dto.StdTaskID;
            domain.KPIType = dto.KPIType;
            domain.KPIValueOption = dto.KPIValueOption;
            domain.Formula = dto.Formula;

            // Runs after the fields are copied. Its body is empty.
            OnConvertDTOToDomainCompleted(dto, domain);
        }
    }
}
