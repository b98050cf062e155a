/*
 * Handles KPI records: saving one DTO, deleting by ids, reading a paged or full list, and reading
 * by id or by type. Each method creates its own KPIManager and converts between entity and DTO
 * through KPIFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.Framework.Common.Collections;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public class KPILogic
    {
        public int SaveKPI(KPIDTO dto)
        {
            KPI domain = KPIFactory.ConvertDTOToDomain(dto);
            KPIManager mgr = new KPIManager();
            mgr.SaveOrUpdate(domain);
            // The Id is read after SaveOrUpdate, so a newly inserted KPI returns its generated
            // key.
            return domain.Id;
        }

        public void RemoveKPI(List<Int32> ids)
        {
            KPIManager mgr = new KPIManager();
            mgr.Delete(ids);
        }

        public ZENSANIAList<KPIDTO> GetKPISummary(PagingOptions pageOptions, List<Filter> filters)
        {
            KPIManager mgr = new KPIManager();
            ZENSANIAList<KPIDTO> kpis = new ZENSANIAList<KPIDTO>();

            // A PageSize of 0 means "no paging": every KPI is returned, the filters and sort
            // options are not used, and the total equals the item count.
            if (pageOptions.PageSize != 0)
            {
                ZENSANIAList<KPI> result = mgr.GetByCriteria(pageOptions, filters);
                kpis.Items = result.Items.Select(p =>
                {
                    return KPIFactory.ConvertDomainToDTO(p);
                }).ToList();
                kpis.TotalRecordCount = result.TotalRecordCount;
            }
            else
            {
                kpis.Items = mgr.GetAll().Select(p =>
                {
                    return KPIFactory.ConvertDomainToDTO(p);
                }).ToList();
                kpis.TotalRecordCount = kpis.Items.Count;
            }
            return kpis;
        }

        public KPIDTO GetKPIById(int id)
        {
            KPIManager mgr = new KPIManager();
            return KPIFactory.ConvertDomainToDTO(mgr.LoadById(id));
        }

        public List<KPIDTO> GetKPIByType(int typeId)
        {
            KPIManager mgr = new KPIManager();
            // All KPIs are loaded and filtered by type in memory rather than in the query.
            return mgr.GetAll().Where(p => p.KPIType == typeId).Select(p =>
            {
                return KPIFactory.ConvertDomainToDTO(p);
            }).ToList();
        }
    }
}
