/*
 * Saves, deletes and lists departments, converting between DepartmentDTO and the Department domain
 * object through DepartmentFactory, with a new DepartmentManager in each static call. The listing
 * method reads either one page or every match, depending on PageSize.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.HR;

namespace TELRAVIK.ZENSANIA.Business.HR
{
    public class DepartmentLogic
    {
        public static int SaveDepartment(DepartmentDTO dto)
        {
            Department domain = DepartmentFactory.ConvertDTOToDomain(dto);
            DepartmentManager manager = new DepartmentManager();
            manager.SaveOrUpdate(domain);
            // Id is read only after SaveOrUpdate, so the caller gets the id the domain object
            // holds once it is saved.
            return domain.Id;
        }

        public static void RemoveDepartment(List<int> ids)
        {
            DepartmentManager manager = new DepartmentManager();
            manager.Delete(ids);
        }

        public static ZENSANIAList<DepartmentDTO> GetDepartments(Framework.Common.Collections.PagingOptions pageOptions, List<Framework.Common.Collections.Filter> filters)
        {
            DepartmentManager manager = new DepartmentManager();
            ZENSANIAList<DepartmentDTO> zensaniaList = new ZENSANIAList<DepartmentDTO>();

            // A PageSize of 0 means no paging, so all departments matching the filters are read.
            // pageOptions must not be null, because its PageSize is read first.
            if (pageOptions.PageSize != 0)
            {
                ZENSANIAList<Department> list = manager.GetByCriteria(pageOptions, filters);
                zensaniaList.Items = list.Items.Select(p => DepartmentFactory.ConvertDomainToDTO(p)).ToList();
                // The total comes from the manager and can be larger than the items on this page,
                // for example 45 matches with only 20 items returned.
                zensaniaList.TotalRecordCount = list.TotalRecordCount;
            }
            else
            {
                zensaniaList.Items = manager.GetByCriteria(filters).Items.Select(p => DepartmentFactory.ConvertDomainToDTO(p)).ToList();
                // Without paging, the total is just the number of DTOs returned.
                zensaniaList.TotalRecordCount = zensaniaList.Items.Count;
            }

            return zensaniaList;
        }

        public static DepartmentDTO GetDepartmentByID(int id)
        {
            DepartmentManager manager = new DepartmentManager();
            return DepartmentFactory.ConvertDomainToDTO(manager.LoadById(id));
        }
    }
}
