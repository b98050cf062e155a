/*
 * Saves, deletes and lists employees, converting between EmployeeDTO and the Employee domain
 * object through EmployeeFactory, with a new EmployeeManager in each static call. The listing
 * method chooses one of three reads: a paged query when PageSize is non-zero, GetAll when there is
 * no paging and no filters, or an unpaged filtered query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.HR.ManagerObjects;
using TELRAVIK.ZENSANIA.DataAccess.HR.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.HR;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.ZENSANIA.Business.Factory.HR;

namespace TELRAVIK.ZENSANIA.Business.HR
{
    public class EmployeeLogic
    {
        public static int SaveEmployee(EmployeeDTO dto)
        {
            Employee domain = EmployeeFactory.ConvertDTOToDomain(dto);
            EmployeeManager manager = new EmployeeManager();
            manager.SaveOrUpdate(domain);
            // Id is taken after SaveOrUpdate, so the returned value is the id the domain object
            // holds once it is saved.
            return domain.Id;
        }

        public static void RemoveEmployee(List<int> ids)
        {
            EmployeeManager manager = new EmployeeManager();
            manager.Delete(ids);
        }

        public static ZENSANIAList<EmployeeDTO> GetEmployees(Framework.Common.Collections.PagingOptions pageOptions, List<Framework.Common.Collections.Filter> filters)
        {
            EmployeeManager manager = new EmployeeManager();
            ZENSANIAList<EmployeeDTO> zensaniaList = new ZENSANIAList<EmployeeDTO>();

            // A non-zero PageSize wins even when filters is null or empty; those filters are then
            // passed to the paged query unchanged.
            if (pageOptions.PageSize != 0)
            {
                ZENSANIAList<Employee> list = manager.GetByCriteria(pageOptions, filters);
                zensaniaList.Items = list.Items.Select(p => EmployeeFactory.ConvertDomainToDTO(p)).ToList();
                zensaniaList.TotalRecordCount = list.TotalRecordCount;
            }
            else if (filters == null || filters.Count < 1)
            {
                // This branch runs when PageSize is 0 and filters is null or empty, so every
                // employee is read and the total is the list length.
                zensaniaList.Items = manager.GetAll().Select(p => EmployeeFactory.ConvertDomainToDTO(p)).ToList();
                zensaniaList.TotalRecordCount = zensaniaList.Items.Count;
            }
            else
            {
                ZENSANIAList<Employee> list = manager.GetByCriteria(filters);
                zensaniaList.Items = list.Items.Select(p => EmployeeFactory.ConvertDomainToDTO(p)).ToList();
                // With filters but no paging, the total is taken from the manager's result instead
                // of being counted here.
                zensaniaList.TotalRecordCount = list.TotalRecordCount;
            }

            return zensaniaList;
        }

        public static EmployeeDTO GetEmployeeByID(int id)
        {
            EmployeeManager manager = new EmployeeManager();
            return EmployeeFactory.ConvertDomainToDTO(manager.LoadById(id));
        }
    }
}
